/*
 * Runs the client's main window: a left column of operation and user tabs and a right content tab
 * control with hidden headers, whose pages code fills with child controls built on first use. On
 * load it builds the network, message and login controls and a folder tree. After login,
 * activationMainForm swaps the login control for user and address views and opens either picture
 * selection or the upload view for an unfinished order. Each child control field is null until
 * built; show methods build only when null, and logout and clearData dispose and null them so the
 * next show rebuilds. The current user and order live on the shared service instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;

using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using LorlaNor.dataService;
using LorlaNor.utils;
using LorlaNor.controls;
using LorlaNor.treeview;

namespace LorlaNor
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        private SplitContainer splitContainer1;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControlLeft;
        private XtraTabControl operateTabControl;
        private XtraTabPage messageTabPage;
        private LabelControl orderManageLabel;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private LabelControl homeLinkLabel;
        private XtraTabPage makeOrderTabPage;
        private XtraTabPage uploadTabPage;
        private XtraTabControl userTabControl;
        private XtraTabPage userInfoPage;
        private XtraTabPage userAddressTabPage;
        private XtraTabControl contentTabControl;
        private XtraTabPage messageContentTabPage;
        private XtraTabPage selectPictureTabPage;
        private XtraTabPage uploadContentTabPage;
        /// <summary>
        /// Child controls created on demand; null means the next show or init call builds a new
        /// one, so code that disposes one of them also sets its field back to null.
        /// </summary>
        private System.Windows.Forms.Control userLogin = null;
        private System.Windows.Forms.Control userInfo = null;
        private System.Windows.Forms.Control addressList = null;
        /// <summary>
        /// Holds either a SelectPictureControl or a SelectPictureControl2; isPictureView records
        /// which, and every cast of this field depends on that flag matching the real type.
        /// </summary>
        private System.Windows.Forms.Control selectPictureControl = null;
        private System.Windows.Forms.Control addressPostControl = null;
        private System.Windows.Forms.Control orderInfoControl = null;
        private System.Windows.Forms.Control netInfoControl = null;
        private System.Windows.Forms.Control mainMessageControl = null;
        /// <summary>
        /// True selects SelectPictureControl and false, the starting value, selects
        /// SelectPictureControl2; only onChangeToList and onChangeToPic change it, and both rebuild
        /// the control straight after.
        /// </summary>
        private Boolean isPictureView = false;
        /// <summary>
        /// Set only when the user confirms closing; it makes clearData dispose the picture control
        /// and return to the message page instead of clearing it for reuse.
        /// </summary>
        private Boolean isStop = false;
        private List<OrderInfoControl1> orderList = new List<OrderInfoControl1>();
        private LorlaNor.treeview.ExplorerTreeView treeExplorer;
        private ToolTipController toolTipController;
        private XtraTabPage OrderAddressTabPage;
        private XtraTabPage xtraTabPage1;
        private LayoutViewColumn gridColumn1;
        private LayoutViewColumn gridColumn2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand8;
        private ImageList listViewImageList;
        private ImageList listView2ImageList;
        private BindingSource bindingSource1;
        private BindingSource ProvinceBindingSource;
        private BindingSource bindingSource2;
        private LabelControl labelControl22;
        private LookUpEdit lookUpEdit1;
        private LabelControl labelControl27;
        private LabelControl labelControl28;
        private LabelControl labelControl29;
        private TextEdit textEdit1;
        private LabelControl labelControl30;
        private LabelControl labelControl31;
        private LabelControl labelControl32;
        private PanelControl panelControl1;
        private XtraTabPage xtraTabPage2;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        /// <summary>
        /// Parameterless signature matching clearData, so clearData can be queued with BeginInvoke.
        /// </summary>
        private delegate void SendOrderSuccessDelegate();

        public MainForm()
        {
            // Builds the fixed layout; the runtime child controls are added later in
            // MainForm_Load.
            InitializeComponent();
        }

        /**
         *  窗体加载方法：初始化主窗体
         *  @param sender : 窗体事件参数
         *  @param e      : 事件
         */
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 生成网络设置
            this.initNetInfoControl();
            // 生成信息中心内容
            this.initMainMessage();
            // 生成用户登录界面
            this.initUserForm();
            // 生成文件浏览界面
            this.initTree();

            // Maximised only after the network, message, login and tree controls have been added.
            base.WindowState = FormWindowState.Maximized;
        }

        /**
         *  初始化用户登录界面
         */
        private void initUserForm()
        {
            // The login control is given this form; UpdateUserForm later removes and disposes it
            // once a user is set.
            this.userLogin = new UserLogin(this);
            this.userInfoPage.Controls.Add(this.userLogin);
            // Docked to the top, unlike the user info control that later takes its place with Fill
            // docking.
            this.userLogin.Dock = DockStyle.Top;
        }

        /**
         *  初始化网络设置界面
         */
        private void initNetInfoControl()
        {
            // The network page is set up with PageVisible false, so this control is built but
            // stays out of sight until that page is shown.
            this.netInfoControl = new NetControl();
            this.xtraTabPage2.Controls.Add(this.netInfoControl);
        }

        /**
         *  初始化订单邮寄地址界面
         */
        private void initAddressPage()
        {
            // Top docking here; showOrderAddress builds the same control type with Fill docking
            // when the field is still null.
            this.addressPostControl = new AddressPostControl();
            this.addressPostControl.Dock = DockStyle.Top;
            OrderAddressTabPage.Controls.Add(this.addressPostControl);
        }

        /// <summary>
        /// 初始化系统信息页面
        /// </summary>
        private void initMainMessage()
        {
            try
            {
                // The null check turns later calls into no-ops; logout does not dispose this
                // control, so one message control serves every session.
                if (this.mainMessageControl == null)
                {
                    this.mainMessageControl = new MainMessageControl();
                    this.mainMessageControl.Dock = DockStyle.Top;
                    messageContentTabPage.Controls.Add(this.mainMessageControl);
                }
            }
            catch (ExecuteSQLException sex)
            {
                // Errors are only shown, not rethrown, so MainForm_Load still goes on to build the
                // login control and the tree.
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 激活主窗体事件
        /// </summary>
        public void activationMainForm()
        {
            // Expects the service's User to be set, since it reads CustomerID, AccountOverdueFlag
            // and AccountTerm from it.
            try
            {
                // 初始化用户信息界面
                this.UpdateUserForm();

                // 初始化用户地址信息界面
                this.UpdateAddressForm();

                // Asks for this customer's unfinished order and stores the result as CurrentOrder
                // even when it is null, which replaces any order left from before.
                Orders order = LorlaNorService.getInstance().GetFalseOrder(LorlaNorService.getInstance().User.CustomerID);
                LorlaNorService.getInstance().CurrentOrder = order;

                // An unfinished order skips the freeze and expiry checks; the picture page is
                // built first and the upload page, opened last with isNewOrder false, ends up
                // selected.
                if (order != null)
                {
                    // 转到选择图片染色界面
                    this.showSelectPictureTabPage();
                    // 转到简略上传提示界面
                    this.showUploadContentTabPage(order,false);
                }
                else
                {
                    if (LorlaNorService.getInstance().User.AccountOverdueFlag)
                    {
                        this.operateTabControl.SelectedTabPage = messageTabPage;

                        MessageBox.Show("您的账户已冻结，请联系管理员解冻后方可操作！");
                        return;
                    }

                    // A negative comparison means the account term is earlier than the service's
                    // current date; a term one day earlier gives a negative result and blocks
                    // ordering.
                    if (LorlaNorService.getInstance().User.AccountTerm.CompareTo(LorlaNorService.currentDatet) < 0)
                    {
                        this.operateTabControl.SelectedTabPage = messageTabPage;

                        MessageBox.Show("您的账户已过期，请充值延长账户有效期后方可操作！");
                        return;
                    }

                    //转到选择图片染色界面
                    this.showSelectPictureTabPage();
                }
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WebException wex)
            {
                MessageBox.Show("访问ftp服务器出现错误！" + wex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after a normal finish or a caught exception, but not after the frozen or
            // expired returns above, so for those accounts the address and order pages stay
            // hidden.
            this.userAddressTabPage.PageVisible = true;
            this.makeOrderTabPage.PageVisible = true;
        }

        /**
         *  注销登录事件
         */
        public void logout(Object sender,EventArgs eventArgs)
        {
            // Any answer other than OK leaves the session untouched.
            if (System.Windows.Forms.DialogResult.OK != MessageBox.Show("是否确定注销登录?", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                return;
            }
            // Selecting the message page fires operateTabControl_SelectedPageChanged, which shows
            // the message content; the order page is hidden before User is cleared below, because
            // that handler reads User when the order page is selected.
            this.operateTabControl.SelectedTabPage = messageTabPage;
            this.makeOrderTabPage.PageVisible = false;
            this.operateTabControl.Refresh();

            this.userTabControl.SelectedTabPage = userInfoPage;

            this.userAddressTabPage.PageVisible = false;
            this.userTabControl.Refresh();

            this.contentTabControl.SelectedTabPage = messageContentTabPage;

            // From here no user or order is held until the next login calls activationMainForm.
            LorlaNorService.getInstance().User = null;
            LorlaNorService.getInstance().CurrentOrder = null;
            WebClientService.clear();

            try
            {
                // Each child control is torn down in its own try with a finally that nulls the
                // field, so a failing Dispose does not stop the rest and the next show builds a
                // fresh control.
                if (this.orderInfoControl != null)
                {
                    try
                    {
                        ((OrderInfoControl1)this.orderInfoControl).clearData();
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        this.uploadContentTabPage.Controls.Remove(this.orderInfoControl);
                        this.orderInfoControl.Dispose();
                    }
                    catch(Exception ex){
                    }
                    finally
                    {
                        this.orderInfoControl = null;
                    }
                }
                if (this.addressPostControl != null)
                {
                    try
                    {
                        this.OrderAddressTabPage.Controls.Remove(this.addressPostControl);
                        this.addressPostControl.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        this.addressPostControl = null;
                    }
                }
                if (this.selectPictureControl != null)
                {
                    try
                    {
                        this.selectPictureTabPage.Controls.Remove(this.selectPictureControl);
                        this.selectPictureControl.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        this.selectPictureControl = null;
                    }
                }
                if (this.userInfo != null)
                {
                    try
                    {
                        this.userInfoPage.Controls.Remove(this.userInfo);
                        this.userInfo.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        this.userInfo = null;
                    }
                }

                if (this.addressList != null)
                {
                    try
                    {
                        this.userAddressTabPage.Controls.Remove(this.addressList);
                        this.addressList.Dispose();
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        this.addressList = null;
                    }
                }

                // The message control still exists, so initMainMessage does nothing here;
                // initUserForm creates a new login control because the previous one was disposed
                // in UpdateUserForm.
                this.initMainMessage();
                this.initUserForm();
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WebException wex)
            {
                MessageBox.Show("访问ftp服务器出现错误！" + wex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /**
         *  更新用户登录界面
         */
        public void UpdateUserForm()
        {
            try
            {
                // 移除登录界面
                if (this.userLogin != null)
                {
                    // The field keeps referring to the disposed login control until initUserForm
                    // assigns a new one.
                    this.userInfoPage.Controls.Remove(this.userLogin);
                    this.userLogin.Dispose();
                }

                // 生成用户信息界面
                if (this.userInfo == null)
                {
                    // Built once per session, since logout nulls the field; repeated calls within
                    // a session skip this block, so the logout handler is attached to each control
                    // only once.
                    this.userInfo = new UserInfoControl();
                    ((UserInfoControl)this.userInfo).updateValues(LorlaNorService.getInstance().User);
                    // 添加注销登录事件
                    this.userInfoPage.Controls.Add(this.userInfo);
                    UserInfoControl.LogOutHandler logout = this.logout;
                    ((UserInfoControl)this.userInfo).logOut += logout;
                }
                // Fill docking is reapplied on every call, including when the control already
                // existed.
                this.userInfo.Dock = DockStyle.Fill;
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /**
         *  更新用户收货地址信息界面
         */
        public void UpdateAddressForm()
        {
            try
            {
                // An existing address list is refreshed in place with the current user; otherwise
                // a new one is created, filled and added to the page.
                if (this.addressList != null)
                {
                    ((AddressList)this.addressList).updateValues(LorlaNorService.getInstance().User);
                }
                else
                {
                    this.addressList = new AddressList();
                    ((AddressList)this.addressList).updateValues(LorlaNorService.getInstance().User);
                    this.userAddressTabPage.Controls.Add(this.addressList);
                }

                this.addressList.Dock = DockStyle.Fill;
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /**
         *  初始化本地文件列表浏览树
         */
        private void initTree()
        {
            // The tree is built once at load and is not rebuilt by logout.
            this.treeExplorer = new LorlaNor.treeview.ExplorerTreeView();
            this.makeOrderTabPage.Controls.Add(this.treeExplorer);

            this.treeExplorer.AutoScroll = true;
            this.treeExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeExplorer.Location = new System.Drawing.Point(0, 0);
            this.treeExplorer.Name = "treeExplorer";
            // Location and Size are placeholders; Fill docking sets the real bounds once the page
            // lays out.
            this.treeExplorer.Size = new System.Drawing.Size(158, 562);
            this.treeExplorer.TabIndex = 0;
            this.treeExplorer.BorderStyle = BorderStyle.None;
            // Clicking a folder node is what feeds folders to the picture control through
            // nodeMouseClick.
            this.treeExplorer.getTreeWin().NodeMouseClick +=
                new TreeNodeMouseClickEventHandler(nodeMouseClick);
        }

        /// <summary>
        /// 树节点鼠标移动选择方法
        /// </summary>
        /// <param name="sender">窗体对象</param>
        /// <param name="e">树方法参数</param>
        private void nodeAfterSelect(Object sender, TreeViewEventArgs e)
        {
            // Writes the path of the selected node's ShellItem tag to the console.
            ShellItem si = (ShellItem)e.Node.Tag;
            Console.Write(si.GetPath());
        }

        /// <summary>
        /// 树节点鼠标按键点击选择方法
        /// </summary>
        /// <param name="sender">窗体对象</param>
        /// <param name="e">树方法参数</param>
        private void nodeMouseClick(Object sender,TreeNodeMouseClickEventArgs e)
        {
            // The tag is cast to ShellItem before the try block, so a node with another tag type
            // throws here rather than showing the error box.
            ShellItem si = (ShellItem)e.Node.Tag;
   
            try
            {
                // Nodes without a path (null or empty) are ignored, and so are clicks before
                // showSelectPictureTabPage has created the picture control.
                if (si.GetPath() == null || si.GetPath().Equals("")
                    || this.selectPictureControl == null)
                {
                    return;
                }

                DirectoryInfo folder = new DirectoryInfo(si.GetPath());
                // The flag chooses the cast; both control types take the folder through
                // initListView1.
                if (isPictureView)
                {
                    ((SelectPictureControl)this.selectPictureControl).initListView1(folder);
                }
                else
                {
                    ((SelectPictureControl2)this.selectPictureControl).initListView1(folder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 转到网站首页
        /// </summary>
        /// <param name="sender">窗体对象</param>
        /// <param name="e">事件参数</param>
        private void homeLinkLabel_Click(object sender, EventArgs e)
        {
            // Opens a fixed address held in the constants class, through WebClientService.
            WebClientService.openurl(LorlaNorConst.enterpriseURL);
        }

        /// <summary>
        /// 转到订单管理页面
        /// </summary>
        /// <param name="sender">窗体对象</param>
        /// <param name="e">事件参数</param>
        private void orderManageLabel_Click(object sender, EventArgs e)
        {
            WebClientService.openurl(LorlaNorConst.orderManagerURL);
        }

        /**
         *  切换菜单改变事件
         */
        private void operateTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Pages are matched by the Name strings set in the designer, so renaming a page there
            // stops its branch from running.
            String name = e.Page.Name;
            if (name.Equals("messageTabPage"))
            {
                this.showMessageContentTabPage();
            }
            else if (name.Equals("makeOrderTabPage"))
            {
                // Same checks as activationMainForm; a refused selection switches back to
                // messageTabPage, which re-enters this handler and shows the message content.
                if (LorlaNorService.getInstance().User.AccountOverdueFlag)
                {
                    this.operateTabControl.SelectedTabPage = messageTabPage;

                    MessageBox.Show("您的账户已冻结，请联系管理员解冻后方可操作！");
                    return;
                }

                if (LorlaNorService.getInstance().User.AccountTerm.CompareTo(LorlaNorService.currentDatet) < 0)
                {
                    this.operateTabControl.SelectedTabPage = messageTabPage;

                    MessageBox.Show("您的账户已过期，请充值延长账户有效期后方可操作！");
                    return;
                }

                // An order already in progress goes to the upload view as an existing order;
                // otherwise the picture selection page is shown.
                if (LorlaNorService.getInstance().CurrentOrder != null)
                {
                    this.showUploadContentTabPage(LorlaNorService.getInstance().CurrentOrder, false);
                }
                else
                {
                    this.showSelectPictureTabPage();
                }
            }
            else if (name.Equals("uploadTabPage"))
            {
                
            }
        }
#region 右边选项卡事件处理
        /**
         * 转换到登录信息和消息中心界面
         */
        private void showMessageContentTabPage()
        {
            // Content tab headers are hidden, so pages change only through code like this;
            // PageVisible, Select and SelectedTabPage are all set to bring the page forward.
            this.messageContentTabPage.PageVisible = true;
            this.messageContentTabPage.Select();
            this.contentTabControl.SelectedTabPage = messageContentTabPage;
        }

        /// <summary>
        /// 染色服务的回调函数
        /// </summary>
        /// <param name="sender">激发对象</param>
        /// <param name="e">参数</param>
        private void onChangeToList(Object sender, ChangeViewArgs e)
        {
            try
            {
                // The old control is disposed and the field nulled so that
                // showSelectPictureTabPage builds a new one; the flag set next decides that it is
                // a SelectPictureControl2.
                this.selectPictureControl.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                selectPictureControl = null;
            }
            this.isPictureView = false;
            // After this call the field holds the new control, which receives the event's two
            // lists, format object and count through initByChangeView.
            this.showSelectPictureTabPage();

            ((SelectPictureControl2)this.selectPictureControl).initByChangeView(
                                e.list1, e.list2,e.formatObj,e.count);
        }

        /// <summary>
        /// 去掉染色服务的回调函数
        /// </summary>
        /// <param name="sender">激发对象</param>
        /// <param name="e">参数</param>
        private void onChangeToPic(Object sender, ChangeViewArgs e)
        {
            try
            {
                this.selectPictureControl.Dispose();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                selectPictureControl = null;
            }
            // Mirror of onChangeToList: the flag is set true, so the rebuilt control is a
            // SelectPictureControl.
            this.isPictureView = true;
            this.showSelectPictureTabPage();

            ((SelectPictureControl)this.selectPictureControl).initByChangeView(
                                e.list1, e.list2, e.formatObj, e.count);
        }

        /**
         * 转换到选择图片界面
         */
        private void showSelectPictureTabPage()
        {
            // An existing control is reused as it stands; a new one is built only when the field
            // is null.
            if (this.selectPictureControl == null)
            {
                System.Windows.Forms.Control control = null;

                try
                {
                    // Constructor errors are caught below; the field then stays null and the page
                    // is not selected.
                    if (isPictureView)
                    {
                        control = new SelectPictureControl();
                    }
                    else {
                        control = new SelectPictureControl2();
                    }
                }
                catch (ExecuteSQLException sex)
                {
                    MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("出现未知错误！请重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    return;
                }
                this.selectPictureControl = control;
                this.selectPictureControl.Dock = DockStyle.Fill;
                // Empties the page of anything left from an earlier control before adding the new
                // one.
                this.selectPictureTabPage.Controls.Clear();
                this.selectPictureTabPage.Controls.Add(this.selectPictureControl);

                // Each control type declares its own delegate types, so handlers are attached per
                // type: the address check, plus the event that switches to the other view.
                if (isPictureView)
                {
                    SelectPictureControl.CheckAddressHandler browser = this.showOrderAddress;
                    ((SelectPictureControl)this.selectPictureControl).CheckAddress += browser;

                    SelectPictureControl.ChangeToListHandler toList = this.onChangeToList;
                    ((SelectPictureControl)this.selectPictureControl).ChangeToList += toList;
                }
                else {
                    SelectPictureControl2.CheckAddressHandler browser = this.showOrderAddress;
                    ((SelectPictureControl2)this.selectPictureControl).CheckAddress += browser;

                    SelectPictureControl2.ChangeToPicHandler toList = this.onChangeToPic;
                    ((SelectPictureControl2)this.selectPictureControl).ChangeToPic += toList;
                }
            }
            this.selectPictureTabPage.PageVisible = true;
            this.selectPictureTabPage.Select();
            this.contentTabControl.SelectedTabPage = selectPictureTabPage;
        }

        /**
         * 转到订单收货地址填写界面
         */
        private void showOrderAddress(Object sender,SelectPictureEventArgs e)
        {
            // The event carries the chosen pictures as an object that is cast to List<Picture>.
            List<Picture> pictures = (List<Picture>)e.pictures;

            // Built once and then reused; the back and send handlers are attached only when it is
            // created, so they are never attached twice.
            if (this.addressPostControl == null)
            {
                AddressPostControl addressPostControl = new AddressPostControl();
                this.addressPostControl = addressPostControl;
                this.addressPostControl.Dock = DockStyle.Fill;

                this.OrderAddressTabPage.Controls.Add(this.addressPostControl);

                AddressPostControl.BackSelectPictureHandler backSend = this.onBackSend;
                ((AddressPostControl)this.addressPostControl).BackSelectPicture += backSend;

                AddressPostControl.SendOrderHandler sendOrder = this.onSendOrder;
                ((AddressPostControl)this.addressPostControl).SendOrder += sendOrder;
            }
            // initOrderInfo is called on every visit with the current pictures; only database and
            // web errors are caught here, and any other exception reaches the control that raised
            // CheckAddress.
            try
            {
                ((AddressPostControl)this.addressPostControl).initOrderInfo(pictures);
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (WebException wex)
            {
                MessageBox.Show("访问ftp服务器出现错误！" + wex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The address page is selected only after initOrderInfo succeeds.
            this.contentTabControl.SelectedTabPage = OrderAddressTabPage;
        }

        /**
         * 转到订单上传状态界面
         */
        private void showUploadContentTabPage(Orders order,Boolean isNewOrder)
        {
            // The page is selected before the control exists; an existing control is kept, so it
            // keeps the order and isNewOrder it was built with even when a different order is
            // passed.
            this.uploadContentTabPage.Select();
            this.contentTabControl.SelectedTabPage = uploadContentTabPage;
            if (this.orderInfoControl == null)
            {
                this.orderInfoControl = new OrderInfoControl1(order, isNewOrder);
                this.orderInfoControl.Dock = DockStyle.Fill;

                // Success from the upload control leads to clearData through onSendOrderSuccess.
                OrderInfoControl1.SendOrderSuccessHandler success = this.onSendOrderSuccess;
                ((OrderInfoControl1)this.orderInfoControl).SendOrderSuccess += success;
                this.uploadContentTabPage.Controls.Add(this.orderInfoControl);
            }
        }
#endregion

#region 右边界面回调函数
        /**
         *  返回照片选择界面事件处理程序
         */
        private void onBackSend(Object sender, EventArgs e)
        {
            // Going back leaves the address control alive, so a later CheckAddress reuses it.
            this.showSelectPictureTabPage();
        } 

        /**
         * 跳转到订单处理界面事件处理程序
         */
        private void onSendOrder(Object sender, EventArgs e)
        {
            // The event arguments are cast to SendOrderEventArgs, and the order goes to the upload
            // view marked as new.
            this.showUploadContentTabPage((Orders)((SendOrderEventArgs)e).order,true);
        }

        /**
         *  订单发出成功界面事件处理程序
         */
        private void onSendOrderSuccess(Object sender, EventArgs e)
        {
            // BeginInvoke returns at once, so the thread that raised the event does not wait for
            // clearData to finish.
            SendOrderSuccessDelegate theDelegate = new SendOrderSuccessDelegate(this.clearData);

            // 上传线程发来的事件：界面在界面线程上清理
            this.BeginInvoke(theDelegate);
        }

        /**
         * 清除数据
         */
        private void clearData()
        {
            // Runs on the UI thread after a successful send and directly from
            // MainForm_FormClosing; most inner steps swallow their own errors, and the finally
            // block always ends on a page chosen by isStop.
            try
            {
                try
                {
                    if (this.userInfo != null)
                    {
                        ((UserInfoControl)this.userInfo).updateValues(LorlaNorService.getInstance().User);
                    }
                    // With CurrentOrder cleared, the next visit to the order tab opens picture
                    // selection instead of the upload view.
                    LorlaNorService.getInstance().CurrentOrder = null;
                }
                catch (Exception ex)
                {
                }
                // 转到消息中心如果浏览模块时也卸载
                // 卸载订单提交界面
                if (this.selectPictureControl != null)
                {
                    // When closing, the picture control is disposed; otherwise its data is cleared
                    // and the same control is kept for the next order.
                    if (this.isStop)
                    {
                        try
                        {
                            this.selectPictureControl.Dispose();
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            this.selectPictureControl = null;
                        }
                    }
                    else
                    {
                        try
                        {
                            if (this.isPictureView)
                            {
                                ((SelectPictureControl)this.selectPictureControl).clearData();
                            }
                            else {
                                ((SelectPictureControl2)this.selectPictureControl).clearData();
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                try
                {
                    // The address control is disposed and nulled, so showOrderAddress builds and
                    // wires a new one for the next order.
                    if (this.addressPostControl != null)
                    {
                        try
                        {
                            this.addressPostControl.Dispose();
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            this.addressPostControl = null;
                        }
                    }
                    // The upload control is cleared, disposed and nulled, so
                    // showUploadContentTabPage builds a new one for the next order instead of
                    // keeping the finished one.
                    if (this.orderInfoControl != null)
                    {
                        try
                        {
                            ((OrderInfoControl1)this.orderInfoControl).clearData();
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            this.orderInfoControl.Dispose();
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            this.orderInfoControl = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (ExecuteSQLException sex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + sex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现未知错误!" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after any path, including the error returns: closing shows the message
                // page, otherwise the picture page opens for a new order.
                if (this.isStop)
                {
                    this.showMessageContentTabPage();
                }
                else
                {
                    this.showSelectPictureTabPage();
                }
            }
        }
#endregion
        
        /**
         *  窗体关闭
         */
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only Yes closes; any other answer keeps the client running.
            if (MessageBox.Show("确定退出客户端吗！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Set before clearData so that it disposes the picture control instead of clearing
                // it.
                this.isStop = true;
                // 卸载订单提交界面
                this.clearData();
                base.Dispose();
                Application.Exit();
            }
            // Runs on both answers; after No it is what keeps the form open.
            e.Cancel = true;
        }

        // Label控件转到代金卡充值界面
        private void labelControl1_Click(object sender, EventArgs e)
        {
            // Opens the recharge page address from the constants class.
            WebClientService.openurl(LorlaNorConst.rechargeURL);
        }

        // Label控件转到修改个人信息界面
        private void labelControl2_Click(object sender, EventArgs e)
        {
            // Opens the address held for editing user details.
            WebClientService.openurl(LorlaNorConst.updateInfo);
        }

        // Label控件转到密码修改界面
        private void labelControl3_Click(object sender, EventArgs e)
        {
            // Opens the address held for changing the password.
            WebClientService.openurl(LorlaNorConst.updatePassword);
        }
    }
}
