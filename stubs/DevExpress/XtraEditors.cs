// 替身：代替 DevExpress WinForms 的 DevExpress.XtraEditors（窗体、标签、按钮、面板、编辑框、进度条、分割容器），
// 各控件建在最接近的 WinForms 控件上，只含本项目用到的成员。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Office2003 }

    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
        }

        public string Name { get; set; }
        /// <summary>
        /// Only stored: TextEdit and LookUpEdit never read it, so the control stays editable,
        /// whereas in DevExpress Properties.ReadOnly makes the editor read-only.
        /// </summary>
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        public RepositoryItemLookUpEdit()
        {
            Buttons = new List<EditorButton>();
        }

        /// <summary>
        /// Kept as a list only; no buttons are created from it, whereas in DevExpress each entry
        /// becomes an editor button.
        /// </summary>
        public List<EditorButton> Buttons { get; private set; }
    }

    /// <summary>网格中显示图片的列编辑器</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public string NullText { get; set; }
        public bool UseParentBackground { get; set; }
    }

    /// <summary>进度条的属性；网格中以整数值画出进度</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public RepositoryItemProgressBar()
        {
            Maximum = 100;
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { LeftCenter, TopCenter }

    public enum SplitFixedPanel { Panel1, Panel2 }

    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>标签：自动大小，Appearance.ForeColor 在 UseForeColor 时生效</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; private set; }
        public ImageAlignToText ImageAlignToText { get; set; }

        public override Color ForeColor
        {
            get { return Appearance.Options.UseForeColor ? Appearance.ForeColor : base.ForeColor; }
            set { base.ForeColor = value; }
        }
    }

    /// <summary>面板：默认有单线边框，NoBorder 时无边框</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>分割容器的一侧面板</summary>
    public class SplitGroupPanel : Panel
    {
        /// <summary>
        /// Only stored with no visible effect, whereas in DevExpress it changes the panel's border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>
    /// 分割容器：Horizontal=false 时上下排列；SplitterPosition 是 FixedPanel 一侧的大小，改变大小时保持。
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitGroupPanel panel1 = new SplitGroupPanel();
        private SplitGroupPanel panel2 = new SplitGroupPanel();
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private int splitterPosition = 100;

        public SplitContainerControl()
        {
            // Appearance and LookAndFeel are only stored and never used for drawing, whereas in
            // DevExpress they set the control's colors and skin.
            Appearance = new AppearanceObject();
            LookAndFeel = new UserLookAndFeel();
            panel1.Dock = DockStyle.Fill;
            panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public AutoSizeMode AutoSizeMode { get; set; }

        public new SplitGroupPanel Panel1
        {
            get { return panel1; }
        }

        public new SplitGroupPanel Panel2
        {
            get { return panel2; }
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set
            {
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                applyPosition();
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                applyPosition();
            }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                applyPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            applyPosition();
        }

        private void applyPosition()
        {
            int size = Horizontal ? Width : Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? size - splitterPosition - SplitterWidth : splitterPosition;
            if (distance >= Panel1MinSize && distance <= size - Panel2MinSize - SplitterWidth && distance != SplitterDistance)
            {
                SplitterDistance = distance;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get; private set; }
    }

    public class LookUpEdit : ComboBox
    {
        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit();
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }
    }

    /// <summary>进度条：Position 限制在 Properties.Minimum..Maximum，其他线程设置时交给控件线程显示</summary>
    public class ProgressBarControl : ProgressBar
    {
        private int position;

        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public int Position
        {
            get { return position; }
            set
            {
                position = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
                try
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new MethodInvoker(showPosition));
                    }
                    else
                    {
                        showPosition();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void showPosition()
        {
            Minimum = Properties.Minimum;
            Maximum = Properties.Maximum;
            Value = Math.Max(Minimum, Math.Min(Maximum, position));
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Properties = new RepositoryItemMarqueeProgressBar();
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemMarqueeProgressBar Properties { get; private set; }
        public object EditValue { get; set; }
    }
}
