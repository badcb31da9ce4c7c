namespace LorlaNor
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControlLeft = new DevExpress.XtraEditors.SplitContainerControl();
            this.operateTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.messageTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.orderManageLabel = new DevExpress.XtraEditors.LabelControl();
            this.homeLinkLabel = new DevExpress.XtraEditors.LabelControl();
            this.makeOrderTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uploadTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.userTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.userInfoPage = new DevExpress.XtraTab.XtraTabPage();
            this.userAddressTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.contentTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.messageContentTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.selectPictureTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uploadContentTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.OrderAddressTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.listView2ImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ProvinceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            System.Windows.Forms.ImageList listView1StateImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlLeft)).BeginInit();
            this.splitContainerControlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operateTabControl)).BeginInit();
            this.operateTabControl.SuspendLayout();
            this.messageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTabControl)).BeginInit();
            this.userTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentTabControl)).BeginInit();
            this.contentTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProvinceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ListView1StateImageList
            // 
            listView1StateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListView1StateImageList.ImageStream")));
            listView1StateImageList.TransparentColor = System.Drawing.SystemColors.ActiveBorder;
            listView1StateImageList.Images.SetKeyName(0, "selected.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackgroundImage = global::LorlaNor.Properties.Resources.title_bg;
            this.splitContainer1.Panel1.CausesValidation = false;
            this.splitContainer1.Panel1.Controls.Add(this.panelControl1);
            this.toolTipController.SetSuperTip(this.splitContainer1.Panel1, null);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerControl1);
            this.toolTipController.SetSuperTip(this.splitContainer1.Panel2, null);
            this.splitContainer1.Size = new System.Drawing.Size(804, 585);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.SplitterWidth = 1;
            this.toolTipController.SetSuperTip(this.splitContainer1, null);
            this.splitContainer1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseImage = true;
            this.panelControl1.BackgroundImage = global::LorlaNor.Properties.Resources.title;
            this.panelControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(184, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(472, 90);
            this.toolTipController.SetSuperTip(this.panelControl1, null);
            this.panelControl1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.AutoSize = true;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControlLeft);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.contentTabControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(804, 494);
            this.splitContainerControl1.SplitterPosition = 226;
            this.toolTipController.SetSuperTip(this.splitContainerControl1, null);
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControlLeft
            // 
            this.splitContainerControlLeft.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.splitContainerControlLeft.Appearance.Options.UseBackColor = true;
            this.splitContainerControlLeft.AutoSize = true;
            this.splitContainerControlLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.splitContainerControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlLeft.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControlLeft.Horizontal = false;
            this.splitContainerControlLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlLeft.Name = "splitContainerControlLeft";
            // 
            // splitContainerControlLeft.Panel1
            // 
            this.splitContainerControlLeft.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlLeft.Panel1.Controls.Add(this.operateTabControl);
            this.splitContainerControlLeft.Panel1.Text = "Panel1";
            // 
            // splitContainerControlLeft.Panel2
            // 
            this.splitContainerControlLeft.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlLeft.Panel2.Controls.Add(this.userTabControl);
            this.splitContainerControlLeft.Panel2.Text = "Panel2";
            this.splitContainerControlLeft.Size = new System.Drawing.Size(222, 490);
            this.splitContainerControlLeft.SplitterPosition = 281;
            this.toolTipController.SetSuperTip(this.splitContainerControlLeft, null);
            this.splitContainerControlLeft.TabIndex = 0;
            this.splitContainerControlLeft.Text = "splitContainerControl2";
            // 
            // operateTabControl
            // 
            this.operateTabControl.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.operateTabControl.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.operateTabControl.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.operateTabControl.Appearance.Options.UseBackColor = true;
            this.operateTabControl.Appearance.Options.UseBorderColor = true;
            this.operateTabControl.Appearance.Options.UseForeColor = true;
            this.operateTabControl.AppearancePage.Header.BackColor = System.Drawing.Color.White;
            this.operateTabControl.AppearancePage.Header.BackColor2 = System.Drawing.Color.LightGray;
            this.operateTabControl.AppearancePage.Header.BorderColor = System.Drawing.Color.DarkGray;
            this.operateTabControl.AppearancePage.Header.Options.UseBackColor = true;
            this.operateTabControl.AppearancePage.Header.Options.UseBorderColor = true;
            this.operateTabControl.AppearancePage.HeaderActive.BackColor = System.Drawing.Color.White;
            this.operateTabControl.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.Silver;
            this.operateTabControl.AppearancePage.HeaderActive.Options.UseBackColor = true;
            this.operateTabControl.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.operateTabControl.AppearancePage.HeaderDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.operateTabControl.AppearancePage.HeaderDisabled.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.operateTabControl.AppearancePage.HeaderDisabled.BorderColor = System.Drawing.Color.Silver;
            this.operateTabControl.AppearancePage.HeaderDisabled.Options.UseBackColor = true;
            this.operateTabControl.AppearancePage.HeaderDisabled.Options.UseBorderColor = true;
            this.operateTabControl.AppearancePage.HeaderHotTracked.BackColor = System.Drawing.Color.AliceBlue;
            this.operateTabControl.AppearancePage.HeaderHotTracked.BackColor2 = System.Drawing.Color.CornflowerBlue;
            this.operateTabControl.AppearancePage.HeaderHotTracked.BorderColor = System.Drawing.Color.RoyalBlue;
            this.operateTabControl.AppearancePage.HeaderHotTracked.Options.UseBackColor = true;
            this.operateTabControl.AppearancePage.HeaderHotTracked.Options.UseBorderColor = true;
            this.operateTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.operateTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.operateTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operateTabControl.ImeMode = System.Windows.Forms.ImeMode.On;
            this.operateTabControl.Location = new System.Drawing.Point(0, 0);
            this.operateTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.operateTabControl.Name = "operateTabControl";
            this.operateTabControl.PaintStyleName = "PropertyView";
            this.operateTabControl.SelectedTabPage = this.messageTabPage;
            this.operateTabControl.Size = new System.Drawing.Size(222, 203);
            this.operateTabControl.TabIndex = 0;
            this.operateTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.messageTabPage,
            this.makeOrderTabPage,
            this.uploadTabPage,
            this.xtraTabPage1});
            this.operateTabControl.Text = "operateTabControl";
            this.operateTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.operateTabControl_SelectedPageChanged);
            // 
            // messageTabPage
            // 
            this.messageTabPage.Controls.Add(this.labelControl3);
            this.messageTabPage.Controls.Add(this.labelControl2);
            this.messageTabPage.Controls.Add(this.labelControl1);
            this.messageTabPage.Controls.Add(this.orderManageLabel);
            this.messageTabPage.Controls.Add(this.homeLinkLabel);
            this.messageTabPage.Name = "messageTabPage";
            this.messageTabPage.Size = new System.Drawing.Size(220, 180);
            this.messageTabPage.Text = "信息中心";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ImageIndex = 1;
            this.labelControl3.Appearance.ImageList = this.imageCollection1;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl3.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl3.Location = new System.Drawing.Point(30, 141);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(69, 20);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "修改密码";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ImageIndex = 1;
            this.labelControl2.Appearance.ImageList = this.imageCollection1;
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.Location = new System.Drawing.Point(30, 115);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(93, 20);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "修改用户信息";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ImageIndex = 1;
            this.labelControl1.Appearance.ImageList = this.imageCollection1;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.Location = new System.Drawing.Point(30, 86);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 20);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "购卡充值";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // orderManageLabel
            // 
            this.orderManageLabel.Appearance.ImageIndex = 1;
            this.orderManageLabel.Appearance.ImageList = this.imageCollection1;
            this.orderManageLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.orderManageLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.orderManageLabel.Location = new System.Drawing.Point(30, 57);
            this.orderManageLabel.Name = "orderManageLabel";
            this.orderManageLabel.Size = new System.Drawing.Size(69, 20);
            this.orderManageLabel.TabIndex = 1;
            this.orderManageLabel.Text = "订单管理";
            this.orderManageLabel.Click += new System.EventHandler(this.orderManageLabel_Click);
            // 
            // homeLinkLabel
            // 
            this.homeLinkLabel.Appearance.ImageIndex = 0;
            this.homeLinkLabel.Appearance.ImageList = this.imageCollection1;
            this.homeLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.homeLinkLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.homeLinkLabel.Location = new System.Drawing.Point(30, 26);
            this.homeLinkLabel.Name = "homeLinkLabel";
            this.homeLinkLabel.Size = new System.Drawing.Size(69, 20);
            this.homeLinkLabel.TabIndex = 0;
            this.homeLinkLabel.Text = "网站首页";
            this.homeLinkLabel.Click += new System.EventHandler(this.homeLinkLabel_Click);
            // 
            // makeOrderTabPage
            // 
            this.makeOrderTabPage.Name = "makeOrderTabPage";
            this.makeOrderTabPage.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
            this.makeOrderTabPage.PageVisible = false;
            this.makeOrderTabPage.Size = new System.Drawing.Size(220, 180);
            this.makeOrderTabPage.Text = "制作订单";
            // 
            // uploadTabPage
            // 
            this.uploadTabPage.Name = "uploadTabPage";
            this.uploadTabPage.PageVisible = false;
            this.uploadTabPage.Size = new System.Drawing.Size(220, 180);
            this.uploadTabPage.Text = "上传状态";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.PageVisible = false;
            this.xtraTabPage1.Size = new System.Drawing.Size(220, 180);
            this.xtraTabPage1.Text = "最近订单";
            // 
            // userTabControl
            // 
            this.userTabControl.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.userTabControl.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.userTabControl.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.userTabControl.Appearance.Options.UseBackColor = true;
            this.userTabControl.Appearance.Options.UseBorderColor = true;
            this.userTabControl.Appearance.Options.UseForeColor = true;
            this.userTabControl.AppearancePage.HeaderActive.BackColor = System.Drawing.Color.White;
            this.userTabControl.AppearancePage.HeaderActive.BackColor2 = System.Drawing.Color.White;
            this.userTabControl.AppearancePage.HeaderActive.BorderColor = System.Drawing.Color.Silver;
            this.userTabControl.AppearancePage.HeaderActive.Options.UseBackColor = true;
            this.userTabControl.AppearancePage.HeaderActive.Options.UseBorderColor = true;
            this.userTabControl.AppearancePage.PageClient.BackColor = System.Drawing.Color.White;
            this.userTabControl.AppearancePage.PageClient.BackColor2 = System.Drawing.Color.White;
            this.userTabControl.AppearancePage.PageClient.BorderColor = System.Drawing.Color.White;
            this.userTabControl.AppearancePage.PageClient.Options.UseBackColor = true;
            this.userTabControl.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.userTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.userTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.userTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.userTabControl.Location = new System.Drawing.Point(0, 0);
            this.userTabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.userTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.userTabControl.Name = "userTabControl";
            this.userTabControl.PaintStyleName = "Office2003";
            this.userTabControl.SelectedTabPage = this.userInfoPage;
            this.userTabControl.Size = new System.Drawing.Size(222, 281);
            this.userTabControl.TabIndex = 0;
            this.userTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.userInfoPage,
            this.userAddressTabPage,
            this.xtraTabPage2});
            this.userTabControl.Text = "userTabControl";
            // 
            // userInfoPage
            // 
            this.userInfoPage.AllowDrop = true;
            this.userInfoPage.Appearance.Header.BackColor = System.Drawing.Color.White;
            this.userInfoPage.Appearance.Header.Options.UseBackColor = true;
            this.userInfoPage.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.userInfoPage.Appearance.PageClient.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.userInfoPage.Appearance.PageClient.Options.UseBackColor = true;
            this.userInfoPage.Appearance.PageClient.Options.UseForeColor = true;
            this.userInfoPage.Name = "userInfoPage";
            this.userInfoPage.Size = new System.Drawing.Size(218, 254);
            this.userInfoPage.Text = "用户信息";
            // 
            // userAddressTabPage
            // 
            this.userAddressTabPage.Name = "userAddressTabPage";
            this.userAddressTabPage.PageVisible = false;
            this.userAddressTabPage.Size = new System.Drawing.Size(218, 254);
            this.userAddressTabPage.Text = "收货地址";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(218, 254);
            this.xtraTabPage2.Text = "网络设置";
            // 
            // contentTabControl
            // 
            this.contentTabControl.AllowDrop = true;
            this.contentTabControl.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.contentTabControl.Appearance.Options.UseBorderColor = true;
            this.contentTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.contentTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTabControl.Location = new System.Drawing.Point(0, 0);
            this.contentTabControl.Name = "contentTabControl";
            this.contentTabControl.PaintStyleName = "Office2003";
            this.contentTabControl.SelectedTabPage = this.messageContentTabPage;
            this.contentTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.contentTabControl.Size = new System.Drawing.Size(568, 490);
            this.contentTabControl.TabIndex = 0;
            this.contentTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.messageContentTabPage,
            this.selectPictureTabPage,
            this.uploadContentTabPage,
            this.OrderAddressTabPage});
            this.contentTabControl.Text = "xtraTabControl1";
            // 
            // messageContentTabPage
            // 
            this.messageContentTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.messageContentTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.messageContentTabPage.AutoScroll = true;
            this.messageContentTabPage.Name = "messageContentTabPage";
            this.messageContentTabPage.Size = new System.Drawing.Size(566, 488);
            this.messageContentTabPage.Text = "信息中心内容";
            // 
            // selectPictureTabPage
            // 
            this.selectPictureTabPage.Name = "selectPictureTabPage";
            this.selectPictureTabPage.Size = new System.Drawing.Size(566, 488);
            this.selectPictureTabPage.Text = "制作订单";
            // 
            // uploadContentTabPage
            // 
            this.uploadContentTabPage.Name = "uploadContentTabPage";
            this.uploadContentTabPage.Size = new System.Drawing.Size(566, 488);
            this.uploadContentTabPage.Text = "上传状态状态监控";
            // 
            // OrderAddressTabPage
            // 
            this.OrderAddressTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.OrderAddressTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.OrderAddressTabPage.AutoScroll = true;
            this.OrderAddressTabPage.Name = "OrderAddressTabPage";
            this.OrderAddressTabPage.Size = new System.Drawing.Size(566, 488);
            this.OrderAddressTabPage.Text = "送货地址";
            // 
            // listViewImageList
            // 
            this.listViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.listViewImageList.ImageSize = new System.Drawing.Size(100, 100);
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listView2ImageList
            // 
            this.listView2ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.listView2ImageList.ImageSize = new System.Drawing.Size(100, 100);
            this.listView2ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTipController
            // 
            this.toolTipController.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toolTipController.Appearance.BackColor2 = System.Drawing.Color.White;
            this.toolTipController.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.toolTipController.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.toolTipController.Appearance.Options.UseBackColor = true;
            this.toolTipController.Appearance.Options.UseBorderColor = true;
            this.toolTipController.AppearanceTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.toolTipController.AppearanceTitle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toolTipController.AppearanceTitle.BorderColor = System.Drawing.Color.Yellow;
            this.toolTipController.AppearanceTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.toolTipController.AppearanceTitle.Options.UseBackColor = true;
            this.toolTipController.AppearanceTitle.Options.UseBorderColor = true;
            this.toolTipController.AppearanceTitle.Options.UseForeColor = true;
            this.toolTipController.ImageIndex = 0;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "上传进度";
            this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand4});
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 75;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand3";
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 75;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "ImageObj";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Width = 64;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Width = 237;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "gridBand3";
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 75;
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Image = global::LorlaNor.Properties.Resources.save;
            this.labelControl22.Appearance.Options.UseImage = true;
            this.labelControl22.Appearance.Options.UseTextOptions = true;
            this.labelControl22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl22.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl22.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.labelControl22.Location = new System.Drawing.Point(370, 101);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(48, 46);
            this.labelControl22.TabIndex = 5;
            this.labelControl22.Text = "保存设定";
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(98, 25);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Size = new System.Drawing.Size(100, 21);
            this.lookUpEdit1.TabIndex = 13;
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(98, 101);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(8, 14);
            this.labelControl27.TabIndex = 12;
            this.labelControl27.Text = "  ";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(20, 101);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(24, 14);
            this.labelControl28.TabIndex = 11;
            this.labelControl28.Text = "合计";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(24, 64);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(24, 14);
            this.labelControl29.TabIndex = 5;
            this.labelControl29.Text = "数量";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(98, 57);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(100, 21);
            this.textEdit1.TabIndex = 4;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(270, 28);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(4, 14);
            this.labelControl30.TabIndex = 3;
            this.labelControl30.Text = " ";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(228, 28);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(36, 14);
            this.labelControl31.TabIndex = 2;
            this.labelControl31.Text = "单价：";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(20, 28);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(53, 14);
            this.labelControl32.TabIndex = 1;
            this.labelControl32.Text = "规格/材质";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 585);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.toolTipController.SetSuperTip(this, null);
            this.Text = "星河影像网络冲印-客户端(1.0.0.41)";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlLeft)).EndInit();
            this.splitContainerControlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operateTabControl)).EndInit();
            this.operateTabControl.ResumeLayout(false);
            this.messageTabPage.ResumeLayout(false);
            this.messageTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTabControl)).EndInit();
            this.userTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentTabControl)).EndInit();
            this.contentTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProvinceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
