namespace LorlaNor.controls
{
    partial class OrderInfoControl1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Remarks0Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ImageColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.FormatTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.InchColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Remarks2Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.PriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.NumberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.TotalColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.phoneSizeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.speedColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Remarks1Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.progressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.PhoneIDColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.totalPlanLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.speedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.overUploadButton = new DevExpress.XtraEditors.SimpleButton();
            this.pauseButton = new DevExpress.XtraEditors.SimpleButton();
            this.startButton = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.progressPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.progressInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressPanelControl)).BeginInit();
            this.progressPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Remarks0Column
            // 
            this.Remarks0Column.Caption = "Remarks0";
            this.Remarks0Column.FieldName = "Remarks0";
            this.Remarks0Column.Name = "Remarks0Column";
            this.Remarks0Column.OptionsColumn.AllowEdit = false;
            this.Remarks0Column.OptionsColumn.AllowFocus = false;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Name = "";
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.LookAndFeel.SkinName = "iMaginary";
            this.gridControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.gridControl2.MainView = this.advBandedGridView1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemProgressBar1});
            this.gridControl2.Size = new System.Drawing.Size(783, 291);
            this.gridControl2.TabIndex = 6;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.PeachPuff;
            this.advBandedGridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.PeachPuff;
            this.advBandedGridView1.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.advBandedGridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.DarkGray;
            this.advBandedGridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.advBandedGridView1.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.advBandedGridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.advBandedGridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.advBandedGridView1.Appearance.Row.BackColor2 = System.Drawing.Color.Gainsboro;
            this.advBandedGridView1.Appearance.Row.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.advBandedGridView1.Appearance.Row.Options.UseBackColor = true;
            this.advBandedGridView1.Appearance.RowSeparator.BackColor = System.Drawing.Color.Silver;
            this.advBandedGridView1.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.Silver;
            this.advBandedGridView1.Appearance.RowSeparator.BorderColor = System.Drawing.Color.Gray;
            this.advBandedGridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.advBandedGridView1.Appearance.RowSeparator.Options.UseBorderColor = true;
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand5});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.ImageColumn,
            this.PhoneIDColumn,
            this.phoneSizeColumn,
            this.FormatTypeColumn,
            this.InchColumn,
            this.NumberColumn,
            this.PriceColumn,
            this.TotalColumn,
            this.Remarks1Column,
            this.Remarks2Column,
            this.Remarks0Column,
            this.progressColumn,
            this.speedColumn});
            this.advBandedGridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.advBandedGridView1.GridControl = this.gridControl2;
            this.advBandedGridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsCustomization.AllowChangeBandParent = true;
            this.advBandedGridView1.OptionsCustomization.AllowChangeColumnParent = true;
            this.advBandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.OptionsView.ShowHorzLines = false;
            this.advBandedGridView1.OptionsView.ShowIndicator = false;
            this.advBandedGridView1.OptionsView.ShowVertLines = false;
            this.advBandedGridView1.PaintStyleName = "Skin";
            this.advBandedGridView1.RowHeight = 25;
            this.advBandedGridView1.RowSeparatorHeight = 1;
            this.advBandedGridView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.ImageColumn);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 150;
            // 
            // ImageColumn
            // 
            this.ImageColumn.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.ImageColumn.AppearanceCell.Options.UseBackColor = true;
            this.ImageColumn.AutoFillDown = true;
            this.ImageColumn.Caption = "图象";
            this.ImageColumn.ColumnEdit = this.repositoryItemPictureEdit2;
            this.ImageColumn.DisplayFormat.FormatString = "文件大小：{0}字节";
            this.ImageColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ImageColumn.FieldName = "ImageObj";
            this.ImageColumn.MinWidth = 32;
            this.ImageColumn.Name = "ImageColumn";
            this.ImageColumn.OptionsColumn.AllowEdit = false;
            this.ImageColumn.OptionsColumn.AllowFocus = false;
            this.ImageColumn.OptionsColumn.ReadOnly = true;
            this.ImageColumn.RowCount = 6;
            this.ImageColumn.Visible = true;
            this.ImageColumn.Width = 150;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.FormatTypeColumn);
            this.gridBand2.Columns.Add(this.InchColumn);
            this.gridBand2.Columns.Add(this.Remarks2Column);
            this.gridBand2.MinWidth = 20;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 173;
            // 
            // FormatTypeColumn
            // 
            this.FormatTypeColumn.Caption = "规格";
            this.FormatTypeColumn.FieldName = "FormatType";
            this.FormatTypeColumn.Name = "FormatTypeColumn";
            this.FormatTypeColumn.OptionsColumn.AllowEdit = false;
            this.FormatTypeColumn.OptionsColumn.AllowFocus = false;
            this.FormatTypeColumn.OptionsColumn.ReadOnly = true;
            this.FormatTypeColumn.Visible = true;
            this.FormatTypeColumn.Width = 173;
            // 
            // InchColumn
            // 
            this.InchColumn.Caption = "尺寸";
            this.InchColumn.FieldName = "Inch";
            this.InchColumn.Name = "InchColumn";
            this.InchColumn.OptionsColumn.AllowEdit = false;
            this.InchColumn.OptionsColumn.AllowFocus = false;
            this.InchColumn.OptionsColumn.ReadOnly = true;
            // 
            // Remarks2Column
            // 
            this.Remarks2Column.Caption = "名称";
            this.Remarks2Column.DisplayFormat.FormatString = "名称：{0}";
            this.Remarks2Column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Remarks2Column.FieldName = "FileName";
            this.Remarks2Column.Name = "Remarks2Column";
            this.Remarks2Column.OptionsColumn.AllowEdit = false;
            this.Remarks2Column.OptionsColumn.AllowFocus = false;
            this.Remarks2Column.OptionsColumn.ReadOnly = true;
            this.Remarks2Column.RowCount = 2;
            this.Remarks2Column.RowIndex = 1;
            this.Remarks2Column.Visible = true;
            this.Remarks2Column.Width = 173;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand3";
            this.gridBand5.Columns.Add(this.PriceColumn);
            this.gridBand5.Columns.Add(this.NumberColumn);
            this.gridBand5.Columns.Add(this.TotalColumn);
            this.gridBand5.Columns.Add(this.phoneSizeColumn);
            this.gridBand5.Columns.Add(this.speedColumn);
            this.gridBand5.Columns.Add(this.Remarks1Column);
            this.gridBand5.Columns.Add(this.progressColumn);
            this.gridBand5.MinWidth = 20;
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 402;
            // 
            // PriceColumn
            // 
            this.PriceColumn.Caption = "单价";
            this.PriceColumn.DisplayFormat.FormatString = "单价：{0}元";
            this.PriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.PriceColumn.FieldName = "Price";
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.OptionsColumn.AllowEdit = false;
            this.PriceColumn.OptionsColumn.AllowFocus = false;
            this.PriceColumn.OptionsColumn.ReadOnly = true;
            this.PriceColumn.Visible = true;
            this.PriceColumn.Width = 134;
            // 
            // NumberColumn
            // 
            this.NumberColumn.Caption = "数量";
            this.NumberColumn.DisplayFormat.FormatString = "数量：{0}张";
            this.NumberColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.NumberColumn.FieldName = "Number";
            this.NumberColumn.Name = "NumberColumn";
            this.NumberColumn.OptionsColumn.AllowEdit = false;
            this.NumberColumn.OptionsColumn.AllowFocus = false;
            this.NumberColumn.OptionsColumn.ReadOnly = true;
            this.NumberColumn.Visible = true;
            this.NumberColumn.Width = 134;
            // 
            // TotalColumn
            // 
            this.TotalColumn.Caption = "总价";
            this.TotalColumn.DisplayFormat.FormatString = "总价：{0}元";
            this.TotalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.TotalColumn.FieldName = "Total";
            this.TotalColumn.Name = "TotalColumn";
            this.TotalColumn.OptionsColumn.AllowEdit = false;
            this.TotalColumn.OptionsColumn.AllowFocus = false;
            this.TotalColumn.OptionsColumn.ReadOnly = true;
            this.TotalColumn.Visible = true;
            this.TotalColumn.Width = 134;
            // 
            // phoneSizeColumn
            // 
            this.phoneSizeColumn.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.phoneSizeColumn.AppearanceCell.Options.UseBackColor = true;
            this.phoneSizeColumn.Caption = "文件大小";
            this.phoneSizeColumn.DisplayFormat.FormatString = "文件大小：{0}";
            this.phoneSizeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.phoneSizeColumn.FieldName = "PhoneSize";
            this.phoneSizeColumn.Name = "phoneSizeColumn";
            this.phoneSizeColumn.OptionsColumn.AllowEdit = false;
            this.phoneSizeColumn.OptionsColumn.AllowFocus = false;
            this.phoneSizeColumn.OptionsColumn.ReadOnly = true;
            this.phoneSizeColumn.RowIndex = 1;
            this.phoneSizeColumn.Visible = true;
            this.phoneSizeColumn.Width = 134;
            // 
            // speedColumn
            // 
            this.speedColumn.Caption = "速度";
            this.speedColumn.DisplayFormat.FormatString = "速度：{0}KB";
            this.speedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.speedColumn.FieldName = "Speed";
            this.speedColumn.Name = "speedColumn";
            this.speedColumn.OptionsColumn.AllowEdit = false;
            this.speedColumn.OptionsColumn.AllowFocus = false;
            this.speedColumn.OptionsColumn.ReadOnly = true;
            this.speedColumn.RowIndex = 1;
            this.speedColumn.Visible = true;
            this.speedColumn.Width = 134;
            // 
            // Remarks1Column
            // 
            this.Remarks1Column.Caption = "上传状态";
            this.Remarks1Column.DisplayFormat.FormatString = "上传状态：{0}";
            this.Remarks1Column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Remarks1Column.FieldName = "Remarks1";
            this.Remarks1Column.Name = "Remarks1Column";
            this.Remarks1Column.OptionsColumn.AllowEdit = false;
            this.Remarks1Column.OptionsColumn.AllowFocus = false;
            this.Remarks1Column.OptionsColumn.ReadOnly = true;
            this.Remarks1Column.RowIndex = 1;
            this.Remarks1Column.Visible = true;
            this.Remarks1Column.Width = 134;
            // 
            // progressColumn
            // 
            this.progressColumn.AppearanceCell.BackColor = System.Drawing.Color.LightCyan;
            this.progressColumn.AppearanceCell.BackColor2 = System.Drawing.Color.LightGray;
            this.progressColumn.AppearanceCell.BorderColor = System.Drawing.Color.DimGray;
            this.progressColumn.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.progressColumn.AppearanceCell.Options.UseBackColor = true;
            this.progressColumn.AppearanceCell.Options.UseBorderColor = true;
            this.progressColumn.Caption = "进度";
            this.progressColumn.ColumnEdit = this.repositoryItemProgressBar1;
            this.progressColumn.FieldName = "UploadSizePercent";
            this.progressColumn.Name = "progressColumn";
            this.progressColumn.OptionsColumn.AllowEdit = false;
            this.progressColumn.OptionsColumn.AllowFocus = false;
            this.progressColumn.OptionsColumn.ReadOnly = true;
            this.progressColumn.RowIndex = 2;
            this.progressColumn.Visible = true;
            this.progressColumn.Width = 402;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.repositoryItemProgressBar1.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.repositoryItemProgressBar1.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.repositoryItemProgressBar1.Appearance.Options.UseBackColor = true;
            this.repositoryItemProgressBar1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ReadOnly = true;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            // 
            // PhoneIDColumn
            // 
            this.PhoneIDColumn.Caption = "PhoneID";
            this.PhoneIDColumn.FieldName = "PhoneID";
            this.PhoneIDColumn.Name = "PhoneIDColumn";
            this.PhoneIDColumn.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = "文件不存在";
            this.repositoryItemPictureEdit1.UseParentBackground = true;
            // 
            // totalPlanLabelControl
            // 
            this.totalPlanLabelControl.Location = new System.Drawing.Point(103, 43);
            this.totalPlanLabelControl.Name = "totalPlanLabelControl";
            this.totalPlanLabelControl.Size = new System.Drawing.Size(12, 14);
            this.totalPlanLabelControl.TabIndex = 7;
            this.totalPlanLabelControl.Text = "   ";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(37, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "总体进度：";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl1.Location = new System.Drawing.Point(185, 43);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(595, 18);
            this.progressBarControl1.TabIndex = 5;
            // 
            // speedLabelControl
            // 
            this.speedLabelControl.Location = new System.Drawing.Point(103, 14);
            this.speedLabelControl.Name = "speedLabelControl";
            this.speedLabelControl.Size = new System.Drawing.Size(12, 14);
            this.speedLabelControl.TabIndex = 4;
            this.speedLabelControl.Text = "   ";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(37, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "当前速率：";
            // 
            // overUploadButton
            // 
            this.overUploadButton.Location = new System.Drawing.Point(367, 67);
            this.overUploadButton.Name = "overUploadButton";
            this.overUploadButton.Size = new System.Drawing.Size(128, 23);
            this.overUploadButton.TabIndex = 2;
            this.overUploadButton.Text = "确定订单并放弃上传";
            this.overUploadButton.Click += new System.EventHandler(this.overUploadButton_Click);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new System.Drawing.Point(218, 67);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new System.Drawing.Size(75, 23);
            this.pauseButton.TabIndex = 1;
            this.pauseButton.Text = "暂停";
            this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(88, 67);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "上传";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.AutoSize = true;
            this.splitContainerControl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.splitContainerControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl3.Panel1.Controls.Add(this.progressPanelControl);
            this.splitContainerControl3.Panel1.Controls.Add(this.gridControl2);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl4);
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl3);
            this.splitContainerControl3.Panel2.Controls.Add(this.totalPlanLabelControl);
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl2);
            this.splitContainerControl3.Panel2.Controls.Add(this.progressBarControl1);
            this.splitContainerControl3.Panel2.Controls.Add(this.speedLabelControl);
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl1);
            this.splitContainerControl3.Panel2.Controls.Add(this.overUploadButton);
            this.splitContainerControl3.Panel2.Controls.Add(this.pauseButton);
            this.splitContainerControl3.Panel2.Controls.Add(this.startButton);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(783, 444);
            this.splitContainerControl3.SplitterPosition = 149;
            this.splitContainerControl3.TabIndex = 2;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // progressPanelControl
            // 
            this.progressPanelControl.Controls.Add(this.marqueeProgressBarControl1);
            this.progressPanelControl.Controls.Add(this.progressInfoLabelControl);
            this.progressPanelControl.Location = new System.Drawing.Point(202, 61);
            this.progressPanelControl.Name = "progressPanelControl";
            this.progressPanelControl.Size = new System.Drawing.Size(378, 55);
            this.progressPanelControl.TabIndex = 7;
            this.progressPanelControl.Visible = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(2, 35);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(374, 18);
            this.marqueeProgressBarControl1.TabIndex = 3;
            // 
            // progressInfoLabelControl
            // 
            this.progressInfoLabelControl.Location = new System.Drawing.Point(16, 15);
            this.progressInfoLabelControl.Name = "progressInfoLabelControl";
            this.progressInfoLabelControl.Size = new System.Drawing.Size(24, 14);
            this.progressInfoLabelControl.TabIndex = 2;
            this.progressInfoLabelControl.Text = "......";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(37, 117);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(620, 14);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "如果您想取消订单或者只制作已传输成功的照片，请您点击“暂停”按键点击“确定订单并放弃上传”按键进行相关操作。";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(37, 96);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 14);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "   ";
            // 
            // OrderInfoControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl3);
            this.Name = "OrderInfoControl1";
            this.Size = new System.Drawing.Size(783, 444);
            this.Load += new System.EventHandler(this.OrderInfoControl1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressPanelControl)).EndInit();
            this.progressPanelControl.ResumeLayout(false);
            this.progressPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Remarks0Column;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ImageColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn FormatTypeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn InchColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn PriceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NumberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn TotalColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Remarks2Column;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn phoneSizeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Remarks1Column;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn progressColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn speedColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn PhoneIDColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.LabelControl totalPlanLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl speedLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton overUploadButton;
        private DevExpress.XtraEditors.SimpleButton pauseButton;
        private DevExpress.XtraEditors.SimpleButton startButton;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.PanelControl progressPanelControl;
        private DevExpress.XtraEditors.LabelControl progressInfoLabelControl;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
