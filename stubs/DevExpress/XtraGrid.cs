// 替身：代替 DevExpress WinForms 的 DevExpress.XtraGrid（GridControl 与 AdvBandedGridView）。
// GridControl 是自画的滚动面板：按 MainView 的分区（band）和列画出 DataSource 的每一行；
// RefreshData/RefreshRow 可从其他线程调用，交给控件线程重画。
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Every flag defaults to false here, whereas in DevExpress AllowEdit, AllowFocus and AllowSize
    /// default to true; this stub never reads any of them.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            Width = 75;
        }

        public AppearanceObject AppearanceCell { get; private set; }
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
    }

    public class LayoutViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { ShowForFocusedRow }

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public string PaintStyleName { get; set; }

        /// <summary>重新读取数据源并重画（可在任何线程调用）</summary>
        public void RefreshData()
        {
            if (GridControl != null)
            {
                GridControl.refreshView();
            }
        }

        /// <summary>
        /// The row handle is ignored and the whole view is refreshed, unlike DevExpress, which
        /// updates only the given row.
        /// </summary>
        public void RefreshRow(int rowHandle)
        {
            RefreshData();
        }

        internal virtual Size extent(int rowCount)
        {
            return Size.Empty;
        }

        internal virtual void draw(Graphics g, IList rows, Rectangle client)
        {
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public BandedGridColumn()
        {
            RowCount = 1;
        }

        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; }
        public int RowIndex { get; set; }
    }

    public class GridBand
    {
        public GridBand()
        {
            Children = new List<GridBand>();
            Columns = new List<BandedGridColumn>();
            Width = 75;
        }

        public string Caption { get; set; }
        /// <summary>
        /// Child bands are never drawn in this stub, unlike DevExpress, which nests them under the
        /// parent band; only a top-level band's own Columns appear.
        /// </summary>
        public List<GridBand> Children { get; private set; }
        public List<BandedGridColumn> Columns { get; private set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            FocusedRow = new AppearanceObject();
            Row = new AppearanceObject();
            RowSeparator = new AppearanceObject();
        }

        /// <summary>
        /// Never used: this stub has no focused or selected row, while DevExpress paints the
        /// focused row with this appearance.
        /// </summary>
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
    }

    public class BandedGridOptionsCustomization
    {
        public bool AllowChangeBandParent { get; set; }
        public bool AllowChangeColumnParent { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class BandedGridOptionsView
    {
        /// <summary>
        /// ShowBands, ShowHorzLines, ShowVertLines and ShowIndicator are ignored here, so no band
        /// headers, grid lines or row indicator are drawn, whereas DevExpress draws them when they
        /// are set.
        /// </summary>
        public bool ShowBands { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    /// <summary>
    /// 分区视图：每条记录按 Bands 横向排开并按比例占满表格宽度，分区内的可见列按 RowIndex 分行、按 Width 分宽，
    /// RowCount/AutoFillDown 决定列占几行；行高取 RowHeight 与字体高度的较大者。列标题不画。
    /// </summary>
    public class AdvBandedGridView : BaseView
    {
        public AdvBandedGridView()
        {
            Appearance = new GridViewAppearances();
            Bands = new List<GridBand>();
            Columns = new List<BandedGridColumn>();
            GroupSummary = new List<GridSummaryItem>();
            OptionsCustomization = new BandedGridOptionsCustomization();
            OptionsSelection = new GridOptionsSelection();
            OptionsView = new BandedGridOptionsView();
        }

        public GridViewAppearances Appearance { get; private set; }
        public List<GridBand> Bands { get; private set; }
        public List<BandedGridColumn> Columns { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public List<GridSummaryItem> GroupSummary { get; private set; }
        public BandedGridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public BandedGridOptionsView OptionsView { get; private set; }
        public int RowHeight { get; set; }
        public int RowSeparatorHeight { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        private int lines()
        {
            int count = 1;
            foreach (GridBand band in Bands)
            {
                foreach (BandedGridColumn c in band.Columns)
                {
                    if (c.Visible)
                    {
                        count = Math.Max(count, c.RowIndex + c.RowCount);
                    }
                }
            }
            return count;
        }

        private int lineHeight()
        {
            return Math.Max(RowHeight, GridControl.Font.Height + 6);
        }

        private int bandsWidth()
        {
            int width = 0;
            foreach (GridBand band in Bands)
            {
                width += band.Width;
            }
            return Math.Max(1, width);
        }

        internal override Size extent(int rowCount)
        {
            return new Size(0, rowCount * (lines() * lineHeight() + RowSeparatorHeight));
        }

        internal override void draw(Graphics g, IList rows, Rectangle client)
        {
            int lineCount = lines();
            int lh = lineHeight();
            int rh = lineCount * lh + RowSeparatorHeight;
            float scale = client.Width / (float)bandsWidth();
            for (int r = Math.Max(0, -client.Y / rh); r < rows.Count && client.Y + r * rh < client.Height; r++)
            {
                object item = rows[r];
                Rectangle record = new Rectangle(client.X, client.Y + r * rh, client.Width, lineCount * lh);
                fill(g, record, Appearance.Row);
                fill(g, new Rectangle(record.X, record.Bottom, record.Width, RowSeparatorHeight), Appearance.RowSeparator);
                float x = record.X;
                foreach (GridBand band in Bands)
                {
                    float bw = band.Width * scale;
                    List<BandedGridColumn> cols = band.Columns.FindAll(c => c.Visible);
                    for (int i = 0; i < cols.Count; i++)
                    {
                        BandedGridColumn c = cols[i];
                        float before = 0, all = 0;
                        for (int j = 0; j < cols.Count; j++)
                        {
                            if (cols[j].RowIndex == c.RowIndex)
                            {
                                all += cols[j].Width;
                                before += j < i ? cols[j].Width : 0;
                            }
                        }
                        int h = (c.AutoFillDown ? lineCount - c.RowIndex : c.RowCount) * lh;
                        RectangleF cell = new RectangleF(x + bw * before / all, record.Y + c.RowIndex * lh, bw * c.Width / all, h);
                        drawCell(g, c, item, Rectangle.Round(cell));
                    }
                    x += bw;
                }
            }
        }

        private static void fill(Graphics g, Rectangle r, AppearanceObject a)
        {
            if (!a.Options.UseBackColor || r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color back2 = a.BackColor2.IsEmpty ? a.BackColor : a.BackColor2;
            using (Brush brush = new LinearGradientBrush(r, a.BackColor, back2, a.GradientMode))
            {
                g.FillRectangle(brush, r);
            }
        }

        /// <summary>
        /// Only paints the value; clicking a cell opens no editor, unlike DevExpress, where the
        /// column's ColumnEdit edits the focused cell.
        /// </summary>
        private void drawCell(Graphics g, BandedGridColumn c, object item, Rectangle cell)
        {
            try
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(item)[c.FieldName];
                object value = p == null ? null : p.GetValue(item);
                cell.Inflate(-2, -2);
                fill(g, cell, c.AppearanceCell);
                Image image = value as Image;
                RepositoryItemPictureEdit pictureEdit = c.ColumnEdit as RepositoryItemPictureEdit;
                RepositoryItemProgressBar progress = c.ColumnEdit as RepositoryItemProgressBar;
                string text;
                if (image != null || pictureEdit != null)
                {
                    if (image == null)
                    {
                        text = pictureEdit.NullText;
                    }
                    else
                    {
                        float s = Math.Min(1f, Math.Min(cell.Width / (float)image.Width, cell.Height / (float)image.Height));
                        int w = (int)(image.Width * s), h = (int)(image.Height * s);
                        g.DrawImage(image, cell.X + (cell.Width - w) / 2, cell.Y + (cell.Height - h) / 2, w, h);
                        return;
                    }
                }
                else if (progress != null)
                {
                    int min = progress.Minimum, max = Math.Max(progress.Minimum + 1, progress.Maximum);
                    int v = Math.Max(min, Math.Min(max, value == null ? min : Convert.ToInt32(value)));
                    Color bar = progress.Appearance.Options.UseBackColor ? progress.Appearance.BackColor : SystemColors.Highlight;
                    Color border = progress.Appearance.Options.UseBorderColor ? progress.Appearance.BorderColor : SystemColors.ControlDark;
                    g.FillRectangle(Brushes.White, cell);
                    using (Brush brush = new SolidBrush(bar))
                    {
                        g.FillRectangle(brush, cell.X, cell.Y, cell.Width * (v - min) / (max - min), cell.Height);
                    }
                    using (Pen pen = new Pen(border))
                    {
                        g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    }
                    text = progress.ShowTitle ? v + "%" : "";
                    TextRenderer.DrawText(g, text, GridControl.Font, cell, SystemColors.ControlText);
                    return;
                }
                else
                {
                    string format = c.DisplayFormat.FormatString;
                    text = string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
                }
                TextRenderer.DrawText(g, text, GridControl.Font, cell, GridControl.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            catch (Exception)
            {
                // 数据在其他线程中改变或图片正被使用时，本次不画这一格
            }
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// All arguments are discarded, so no group summary is ever computed or shown, unlike
        /// DevExpress, which keeps the summary type, field, footer column and format.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
        }
    }

    public class GridControlNavigator
    {
        public string Name { get; set; }
    }

    /// <summary>表格控件：自画并滚动 MainView 画出的行</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        private BaseView mainView;
        private object dataSource;
        private int refreshPending;

        public GridControl()
        {
            EmbeddedNavigator = new GridControlNavigator();
            LookAndFeel = new UserLookAndFeel();
            RepositoryItems = new List<RepositoryItem>();
            ViewCollection = new List<BaseView>();
            AutoScroll = true;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        public GridControlNavigator EmbeddedNavigator { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }
        public List<BaseView> ViewCollection { get; private set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                refreshView();
            }
        }

        /// <summary>
        /// Only an IListSource or an IList is read, and anything else shows no rows. List changes
        /// appear only after RefreshData, because no list-change events are subscribed, unlike
        /// DevExpress, which follows IBindingList notifications.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                refreshView();
            }
        }

        /// <summary>
        /// Rows are drawn in list order, with no sorting, filtering or grouping, all of which
        /// DevExpress applies through the view.
        /// </summary>
        private IList rows()
        {
            IListSource source = dataSource as IListSource;
            return (source != null ? source.GetList() : dataSource as IList) ?? new object[0];
        }

        internal void refreshView()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (!InvokeRequired)
                {
                    refreshNow();
                }
                else if (Interlocked.Exchange(ref refreshPending, 1) == 0)
                {
                    BeginInvoke(new MethodInvoker(refreshNow));
                }
            }
            catch (Exception)
            {
                // 句柄未建或已释放：建句柄时会再刷新
                refreshPending = 0;
            }
        }

        private void refreshNow()
        {
            refreshPending = 0;
            if (IsDisposed || !IsHandleCreated || mainView == null)
            {
                return;
            }
            int count = 0;
            try
            {
                count = rows().Count;
            }
            catch (Exception)
            {
            }
            AutoScrollMinSize = mainView.extent(count);
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            refreshNow();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mainView != null)
            {
                try
                {
                    // Mono 的滚动条盖在客户区上，.NET 的不在客户区内
                    int width = ClientSize.Width;
                    if (VerticalScroll.Visible && width == Width)
                    {
                        width -= SystemInformation.VerticalScrollBarWidth;
                    }
                    mainView.draw(e.Graphics, rows(), new Rectangle(AutoScrollPosition, new Size(width, ClientSize.Height)));
                }
                catch (Exception)
                {
                    // 数据源在其他线程中改变：下次刷新再画
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
