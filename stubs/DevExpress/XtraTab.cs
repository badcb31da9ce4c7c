// 替身：代替 DevExpress WinForms 的 DevExpress.XtraTab（选项卡控件）。
// 自画的页头条 + 只显示选中页；PageVisible=false 的页没有页头，用户选不到；页的顺序按 TabPages.AddRange。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public PageAppearance()
        {
            Header = new AppearanceObject();
            HeaderActive = new AppearanceObject();
            HeaderDisabled = new AppearanceObject();
            HeaderHotTracked = new AppearanceObject();
            PageClient = new AppearanceObject();
        }

        public AppearanceObject Header { get; private set; }
        public AppearanceObject HeaderActive { get; private set; }
        /// <summary>
        /// Neither is used, so headers have no hover or disabled look in this stub.
        /// </summary>
        public AppearanceObject HeaderDisabled { get; private set; }
        public AppearanceObject HeaderHotTracked { get; private set; }
        public AppearanceObject PageClient { get; private set; }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        internal XtraTabControl owner;

        public XtraTabPage()
        {
            Appearance = new PageAppearance();
        }

        /// <summary>
        /// Headers never read a page's own appearances and use only the control's AppearancePage,
        /// whereas in DevExpress a page's Appearance overrides it. Only PageClient.BackColor is
        /// applied, and only when the handle is created.
        /// </summary>
        public PageAppearance Appearance { get; private set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                if (owner != null)
                {
                    owner.updatePages();
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Appearance.PageClient.Options.UseBackColor)
            {
                BackColor = Appearance.PageClient.BackColor;
            }
        }
    }

    public class XtraTabPageCollection
    {
        private XtraTabControl owner;
        internal List<XtraTabPage> list = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                list.Add(page);
                page.owner = owner;
                owner.Controls.Add(page);
            }
            owner.updatePages();
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage selected;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance = new AppearanceObject();
            AppearancePage = new PageAppearance();
            LookAndFeel = new UserLookAndFeel();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public AppearanceObject Appearance { get; private set; }
        public PageAppearance AppearancePage { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        /// <summary>
        /// HeaderAutoFill, MultiLine, BorderStyle, BorderStylePage and PaintStyleName are ignored:
        /// headers always sit in one row from the left at natural width, unlike DevExpress, where
        /// MultiLine wraps them.
        /// </summary>
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean MultiLine { get; set; }
        public string PaintStyleName { get; set; }
        public XtraTabPageCollection TabPages { get; private set; }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>选中的页；不在 TabPages 中或 PageVisible=false 的页不能选中</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == null || value == selected || !value.PageVisible || !TabPages.list.Contains(value))
                {
                    return;
                }
                selected = value;
                updatePages();
                if (SelectedPageChanged != null)
                {
                    SelectedPageChanged(this, new TabPageChangedEventArgs(value));
                }
            }
        }

        internal void updatePages()
        {
            if (selected == null || !selected.PageVisible)
            {
                selected = null;
                XtraTabPage first = TabPages.list.Find(p => p.PageVisible);
                if (first != null)
                {
                    SelectedTabPage = first;
                    return;
                }
            }
            foreach (XtraTabPage page in TabPages.list)
            {
                page.Visible = page == selected;
            }
            PerformLayout();
            Invalidate();
        }

        private int headerHeight()
        {
            return showTabHeader == DefaultBoolean.False ? 0 : Font.Height + 8;
        }

        private IEnumerable<KeyValuePair<XtraTabPage, Rectangle>> headers()
        {
            int x = 0;
            int height = headerHeight();
            foreach (XtraTabPage page in TabPages.list.ToArray())
            {
                if (height > 0 && page.PageVisible)
                {
                    int width = TextRenderer.MeasureText(page.Text, Font).Width + 16;
                    yield return new KeyValuePair<XtraTabPage, Rectangle>(page, new Rectangle(x, 0, width, height));
                    x += width;
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int height = headerHeight();
            foreach (XtraTabPage page in TabPages.list)
            {
                page.SetBounds(0, height, ClientSize.Width, Math.Max(0, ClientSize.Height - height));
            }
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<XtraTabPage, Rectangle> header in headers())
            {
                Rectangle r = header.Value;
                bool active = header.Key == selected;
                AppearanceObject a = active ? AppearancePage.HeaderActive : AppearancePage.Header;
                Color back = a.Options.UseBackColor ? a.BackColor : (active ? SystemColors.Window : SystemColors.Control);
                Color back2 = active || a.BackColor2.IsEmpty ? back : a.BackColor2;
                using (Brush brush = new LinearGradientBrush(r, back, back2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                e.Graphics.DrawRectangle(Pens.DarkGray, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (active)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r.X + 1, r.Y, r.Width - 2, 2);
                }
                TextRenderer.DrawText(e.Graphics, header.Key.Text, Font, r, SystemColors.ControlText);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<XtraTabPage, Rectangle> header in headers())
            {
                if (header.Value.Contains(e.Location))
                {
                    SelectedTabPage = header.Key;
                    return;
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
