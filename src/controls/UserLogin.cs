/*
 * A login panel that runs five checks in order: both fields filled, client still enabled on the
 * shared service, credentials valid, server date read, then it tells the main form to activate.
 * Each failed check shows a message box and leaves the panel as it is. Only ExecuteSQLException is
 * caught.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaNor.dataService;

namespace LorlaNor.controls
{
    /// <summary>
    /// 用户登录界面
    /// </summary>
    public class UserLogin : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 主窗体，登录成功后激活
        /// </summary>
        private MainForm mainForm = null;
        private Label userNameLabel;
        private Label passwordLabel;
        private TextBox userNameTextBox;
        private TextBox passwordTextBox;
        private DevExpress.XtraEditors.SimpleButton loginButton;

        public UserLogin(MainForm mainForm)
        {
            InitializeComponent();
            // Stored after InitializeComponent; the main form is used only after a successful
            // login.
            this.mainForm = mainForm;
        }

        private void InitializeComponent()
        {
            this.userNameLabel = new Label();
            this.passwordLabel = new Label();
            this.userNameTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.loginButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new Point(12, 23);
            this.userNameLabel.Text = "用户名：";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new Point(70, 20);
            this.userNameTextBox.Size = new Size(130, 21);
            this.userNameTextBox.TabIndex = 0;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(12, 58);
            this.passwordLabel.Text = "密  码：";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new Point(70, 55);
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new Size(130, 21);
            this.passwordTextBox.TabIndex = 1;
            // 
            // loginButton
            // 
            this.loginButton.Location = new Point(70, 90);
            this.loginButton.Size = new Size(75, 25);
            this.loginButton.TabIndex = 2;
            this.loginButton.Text = "登  录";
            this.loginButton.Click += new EventHandler(this.loginButton_Click);
            // 
            // UserLogin
            // 
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.loginButton);
            this.Name = "UserLogin";
            this.Size = new Size(218, 130);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 登录：检查输入，验证客户端可用，验证用户，激活主窗体
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {
            String username = this.userNameTextBox.Text.Trim();
            // The password is trimmed too, so leading or trailing spaces never reach the service.
            String password = this.passwordTextBox.Text.Trim();
            // The empty checks run after trimming, so input made only of spaces counts as empty.
            if (username.Equals(""))
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (password.Equals(""))
            {
                MessageBox.Show("请输入密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // 客户端被停用时不允许登录
                if (!LorlaNorService.getInstance().checkValid())
                {
                    MessageBox.Show("客户端已停用，无法登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // A null result is treated as a wrong name or password.
                User user = LorlaNorService.getInstance().UserLogin(username, password);
                if (user == null)
                {
                    MessageBox.Show("用户名或密码错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // 取服务器日期，用于账户有效期检查
                LorlaNorService.getInstance().initDateTime();
                // Reached only when the client is enabled, the user matched and the server date
                // was read.
                this.mainForm.activationMainForm();
            }
            catch (ExecuteSQLException ex)
            {
                // Other exception types are not caught here and propagate out of the click
                // handler.
                MessageBox.Show("连接数据服务器出现错误！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
