/*
 * Shows an order's totals, prefills a delivery form from the logged-in user, and turns the form
 * into a stored order. initOrderInfo must run first: it keeps the picture list, works out the
 * print count and price total, and loads the province, freight, rush and clipping lists from
 * LorlaNorService. Choosing a province reloads the city list through SelectedIndexChanged.
 * sendButton_Click checks three required fields, builds an Orders with every picture, inserts it,
 * reads back the server's OrderID and OrderNum, and raises SendOrder. The back button only raises
 * BackSelectPicture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorlaNor.dataService;
using LorlaNor.utils;

namespace LorlaNor.controls
{
    /// <summary>
    /// 订单收货地址填写与提交界面
    /// </summary>
    public class AddressPostControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised by the 返回 button with the click's own EventArgs; the control changes nothing
        /// itself.
        /// </summary>
        public delegate void BackSelectPictureHandler(Object sender, EventArgs e);
        public event BackSelectPictureHandler BackSelectPicture;
        /// <summary>
        /// Raised only after insertOrders and getOrder have both succeeded; the argument is a
        /// SendOrderEventArgs that wraps the filled Orders.
        /// </summary>
        public delegate void SendOrderHandler(Object sender, EventArgs e);
        public event SendOrderHandler SendOrder;

        /// <summary>
        /// 订单的照片
        /// </summary>
        private List<Picture> pictures = new List<Picture>();
        /// <summary>
        /// Worked out in initOrderInfo and copied into the order in sendButton_Click; nothing
        /// updates them between those two calls.
        /// </summary>
        private int printCount = 0;
        private float photoTotal = 0;

        private LabelControl summaryLabel;
        private TextBox nameTextBox;
        private ComboBox provinceComboBox;
        private ComboBox cityComboBox;
        private TextBox addressTextBox;
        private TextBox postCodeTextBox;
        private TextBox phoneTextBox;
        private TextBox emailTextBox;
        private ComboBox postModeComboBox;
        private ComboBox quicklyComboBox;
        private ComboBox clippingComboBox;
        private TextBox remarkTextBox;
        private SimpleButton backButton;
        private SimpleButton sendButton;

        public AddressPostControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are placed top-down by addRow, which moves y on by 30 each time. The 11 rows start
        /// at 50, so y ends at 380. The remark box sits at 350 and is raised to 60 high, ending at
        /// 410. The extra 40 puts the buttons at 420 and makes the control 470 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.summaryLabel = new LabelControl();
            this.nameTextBox = new TextBox();
            this.provinceComboBox = new ComboBox();
            this.cityComboBox = new ComboBox();
            this.addressTextBox = new TextBox();
            this.postCodeTextBox = new TextBox();
            this.phoneTextBox = new TextBox();
            this.emailTextBox = new TextBox();
            this.postModeComboBox = new ComboBox();
            this.quicklyComboBox = new ComboBox();
            this.clippingComboBox = new ComboBox();
            this.remarkTextBox = new TextBox();
            this.backButton = new SimpleButton();
            this.sendButton = new SimpleButton();
            this.SuspendLayout();

            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Location = new Point(20, 15);
            this.summaryLabel.Name = "summaryLabel";
            this.Controls.Add(this.summaryLabel);

            this.phoneTextBox.Name = "phoneTextBox";
            this.postModeComboBox.Name = "postModeComboBox";
            this.quicklyComboBox.Name = "quicklyComboBox";
            this.provinceComboBox.DisplayMember = "Shengname";
            this.cityComboBox.DisplayMember = "Shiname";
            this.postModeComboBox.DisplayMember = "FreightName";
            this.quicklyComboBox.DisplayMember = "QuicklyName";
            this.clippingComboBox.DisplayMember = "ClippingModelName";
            this.provinceComboBox.SelectedIndexChanged += new EventHandler(this.provinceComboBox_SelectedIndexChanged);
            this.remarkTextBox.Multiline = true;

            int y = 50;
            addRow("收货人：", this.nameTextBox, ref y);
            addRow("省份：", this.provinceComboBox, ref y);
            addRow("城市：", this.cityComboBox, ref y);
            addRow("详细地址：", this.addressTextBox, ref y);
            addRow("邮政编码：", this.postCodeTextBox, ref y);
            addRow("联系电话：", this.phoneTextBox, ref y);
            addRow("电子邮箱：", this.emailTextBox, ref y);
            addRow("邮寄方式：", this.postModeComboBox, ref y);
            addRow("加急：", this.quicklyComboBox, ref y);
            addRow("裁切方式：", this.clippingComboBox, ref y);
            addRow("备注：", this.remarkTextBox, ref y);
            this.remarkTextBox.Height = 60;
            y += 40;

            this.backButton.Location = new Point(110, y);
            this.backButton.Size = new Size(90, 28);
            this.backButton.Name = "backButton";
            this.backButton.Text = "返回";
            this.backButton.Click += new EventHandler(this.backButton_Click);
            this.Controls.Add(this.backButton);

            this.sendButton.Location = new Point(220, y);
            this.sendButton.Size = new Size(90, 28);
            this.sendButton.Name = "sendButton";
            this.sendButton.Text = "提交订单";
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            this.Controls.Add(this.sendButton);

            this.Name = "AddressPostControl";
            this.Size = new Size(520, y + 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 添加一行：标签和输入框
        /// </summary>
        private void addRow(String text, Control input, ref int y)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.Location = new Point(20, y + 3);
            label.AutoSize = true;
            this.Controls.Add(label);
            input.Location = new Point(110, y);
            input.Size = new Size(300, 21);
            // DropDownList stops free typing, so SelectedItem is always one of the added objects
            // or null, which the casts in sendButton_Click rely on.
            if (input is ComboBox)
            {
                ((ComboBox)input).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.Controls.Add(input);
            // Row pitch of 30 leaves 9 pixels below a 21-high input.
            y += 30;
        }

        /// <summary>
        /// 显示订单汇总，并用当前用户信息填写收货地址
        /// </summary>
        public void initOrderInfo(List<Picture> spictures)
        {
            // The list is kept by reference, not copied, so the order holds whatever the list
            // contains when 提交订单 is clicked.
            this.pictures = spictures;
            printCount = 0;
            photoTotal = 0;
            foreach (Picture picture in pictures)
            {
                // Number is the prints per negative and pictures.Count the negatives. For example,
                // pictures with Number 3 and 2 and Total 4.5 and 3 give 2 negatives, 5 prints and
                // 7.5.
                printCount += picture.Number;
                photoTotal += picture.Total;
            }
            this.summaryLabel.Text = "照片底片数量：" + pictures.Count + "张    冲印数量：" + printCount + "张    照片总价：" + photoTotal + "元";

            // Expects service.User to be set, because its fields are read with no null check.
            LorlaNorService service = LorlaNorService.getInstance();
            User user = service.User;
            this.nameTextBox.Text = user.CustomerName;
            this.addressTextBox.Text = user.Adress;
            this.postCodeTextBox.Text = user.PostCode;
            this.phoneTextBox.Text = user.Mobile;
            this.emailTextBox.Text = user.Email;
            this.remarkTextBox.Text = "";

            // Provinces are filled last. Selecting index 0 fires
            // provinceComboBox_SelectedIndexChanged, which loads the cities, and the city loop
            // below needs those cities already in place.
            fillComboBox(this.postModeComboBox, service.getFreightTypeList());
            fillComboBox(this.quicklyComboBox, service.getQuicklyList());
            fillComboBox(this.clippingComboBox, service.getClippingModelList());
            fillComboBox(this.provinceComboBox, service.getProvinceList());
            //用户所在的省份
            foreach (Province province in this.provinceComboBox.Items)
            {
                // There is no break, so the last matching province wins. Each new selection fires
                // SelectedIndexChanged again and reloads the cities for that province.
                if (user.City != null && user.City.Contains(province.Shengname))
                {
                    this.provinceComboBox.SelectedItem = province;
                }
            }
            //用户所在的城市
            foreach (City city in this.cityComboBox.Items)
            {
                // A city matches if its name contains user.City or user.Area contains its name,
                // and the last match wins. With no match, the first city chosen by fillComboBox
                // stays selected.
                if ((user.City != null && city.Shiname.Contains(user.City)) || (user.Area != null && user.Area.Contains(city.Shiname)))
                {
                    this.cityComboBox.SelectedItem = city;
                }
            }
        }

        /// <summary>
        /// 填充下拉框并选中第一项
        /// </summary>
        private void fillComboBox<T>(ComboBox comboBox, List<T> list)
        {
            // A null or empty list leaves the box empty with SelectedItem null; sendButton_Click
            // then writes "" for that choice.
            comboBox.Items.Clear();
            if (list != null)
            {
                foreach (T item in list)
                {
                    comboBox.Items.Add(item);
                }
            }
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 城市列表随省份变化
        /// </summary>
        private void provinceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The city list is fetched before fillComboBox runs. If getCityList throws, the old
            // cities stay in the box; only a null province clears it.
            Province province = (Province)this.provinceComboBox.SelectedItem;
            try
            {
                fillComboBox(this.cityComboBox, province == null ? null : LorlaNorService.getInstance().getCityList(province.ID));
            }
            catch (ExecuteSQLException ex)
            {
                MessageBox.Show("连接数据服务器出现错误！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (BackSelectPicture != null)
            {
                BackSelectPicture(this, e);
            }
        }

        /// <summary>
        /// 提交订单
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            // Only receiver, address and phone are required; post code, email and remark may be
            // blank.
            if (this.nameTextBox.Text.Trim().Equals(""))
            {
                MessageBox.Show("请填写收货人！", "信息提示");
                return;
            }
            if (this.addressTextBox.Text.Trim().Equals(""))
            {
                MessageBox.Show("请填写详细地址！", "信息提示");
                return;
            }
            if (this.phoneTextBox.Text.Trim().Equals(""))
            {
                MessageBox.Show("请填写联系电话！", "信息提示");
                return;
            }
            // Each of these is null when its list was empty, and every use below checks for that.
            Province province = (Province)this.provinceComboBox.SelectedItem;
            City city = (City)this.cityComboBox.SelectedItem;
            FreighType freighType = (FreighType)this.postModeComboBox.SelectedItem;
            Quickly quickly = (Quickly)this.quicklyComboBox.SelectedItem;
            ClippingModel clippingModel = (ClippingModel)this.clippingComboBox.SelectedItem;
            try
            {
                LorlaNorService service = LorlaNorService.getInstance();
                Orders order = new Orders();
                // A new GUID on every click, so submitting again after an error creates a separate
                // order.
                order.OrderGUID = Guid.NewGuid().ToString();
                order.UserID = service.User.CustomerID;
                order.OrderState = LorlaNorConst.ORDER_STATE_STARTING;
                order.CustomerName = this.nameTextBox.Text.Trim();
                // Parts are joined with no separator: province "A", city "B" and address "C 1"
                // give "ABC 1".
                order.DeliverAddress = (province == null ? "" : province.Shengname) + (city == null ? "" : city.Shiname) + this.addressTextBox.Text.Trim();
                order.PostCode = this.postCodeTextBox.Text.Trim();
                order.ContactPhone = this.phoneTextBox.Text.Trim();
                order.Email = this.emailTextBox.Text.Trim();
                order.PostModel = freighType == null ? "" : freighType.FreightName;
                order.ClippingModel = clippingModel == null ? "" : clippingModel.ClippingModelName;
                order.CustomerRemark = this.remarkTextBox.Text;
                //省份名称与加急名称，上传完成时据此计算运费和加急系数
                order.BakUse1 = province == null ? "" : province.Shengname;
                order.BakUse2 = quickly == null ? "" : quickly.QuicklyName;
                order.BakUse5 = "";
                order.Filter = "";
                order.PhotoNumber = printCount;
                order.NegativeNumber = pictures.Count;
                order.PhotoTotalSum = photoTotal;
                foreach (Picture picture in pictures)
                {
                    order.addPicture(picture);
                }

                // OrderID and OrderNum are set on the server, so they are read back by the
                // returned ID and copied onto the local order before it is handed on.
                String orderID = service.insertOrders(order);
                Orders saved = service.getOrder(orderID);
                order.OrderID = saved.OrderID;
                order.OrderNum = saved.OrderNum;

                if (SendOrder != null)
                {
                    SendOrder(this, new SendOrderEventArgs(order));
                }
            }
            catch (ExecuteSQLException ex)
            {
                // Only ExecuteSQLException is caught here; any other exception leaves the click
                // handler. No order event is raised in either case.
                MessageBox.Show("连接数据服务器出现错误！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
