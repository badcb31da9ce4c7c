/*
 * Shows a user's delivery details as one multi-line text in a label that fills the control; each
 * call to updateValues rebuilds the whole text from the given User.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaNor.dataService;

namespace LorlaNor.controls
{
    /// <summary>
    /// 用户收货地址界面
    /// </summary>
    public class AddressList : DevExpress.XtraEditors.XtraUserControl
    {
        private Label addressLabel;

        public AddressList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.addressLabel = new Label();
            this.SuspendLayout();
            // 
            // addressLabel
            // 
            this.addressLabel.Dock = DockStyle.Fill;
            this.addressLabel.Padding = new Padding(10);
            // 
            // AddressList
            // 
            this.Controls.Add(this.addressLabel);
            this.Name = "AddressList";
            this.Size = new Size(218, 250);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示用户的收货地址
        /// </summary>
        public void updateValues(User user)
        {
            // Fields are separated by a blank line (two newlines); a null field shows as an empty
            // value because string concatenation treats null as empty, but a null user throws
            // NullReferenceException.
            this.addressLabel.Text = "收货人：" + user.CustomerName + "\n\n"
                + "城市：" + user.City + "\n\n"
                + "地区：" + user.Area + "\n\n"
                + "地址：" + user.Adress + "\n\n"
                + "邮编：" + user.PostCode + "\n\n"
                + "手机：" + user.Mobile + "\n\n"
                + "邮箱：" + user.Email;
        }
    }
}
