/*
 * Shows the logged-in user's name, balance, grade and expiry date in one label, and raises logOut
 * when the 注销 link is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaNor.dataService;

namespace LorlaNor.controls
{
    /// <summary>
    /// 用户信息界面
    /// </summary>
    public class UserInfoControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 注销登录事件
        /// </summary>
        public delegate void LogOutHandler(Object sender, EventArgs e);
        public event LogOutHandler logOut;

        private Label infoLabel;
        private LinkLabel logOutLinkLabel;

        public UserInfoControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.infoLabel = new Label();
            this.logOutLinkLabel = new LinkLabel();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new Point(10, 10);
            this.infoLabel.Size = new Size(200, 160);
            // 
            // logOutLinkLabel
            // 
            this.logOutLinkLabel.AutoSize = true;
            this.logOutLinkLabel.Location = new Point(10, 175);
            this.logOutLinkLabel.Text = "注销";
            this.logOutLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.logOutLinkLabel_LinkClicked);
            // 
            // UserInfoControl
            // 
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.logOutLinkLabel);
            this.Name = "UserInfoControl";
            this.Size = new Size(218, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 显示用户信息
        /// </summary>
        public void updateValues(User user)
        {
            // The grade is looked up through LorlaNorService on every call; an unknown grade ID
            // shows a blank grade.
            Grade grade = LorlaNorService.getInstance().getGradeById(user.CustomerGradeID);
            this.infoLabel.Text = "用户名：" + user.Username + "\n\n"
                + "客户名称：" + user.CustomerName + "\n\n"
                + "账户余额：" + user.AccountBalance + "元\n\n"
                + "会员等级：" + (grade == null ? "" : grade.CustomerGradeName) + "\n\n"
                + "有效期至：" + user.AccountTerm.ToString("yyyy-MM-dd");
        }

        private void logOutLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.logOut != null)
            {
                this.logOut(this, EventArgs.Empty);
            }
        }
    }
}
