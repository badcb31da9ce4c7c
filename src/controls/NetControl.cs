/*
 * Edits HTTP and FTP proxy settings. The constructor reads the stored settings through
 * LorlaNorUtils.getProxy into ten input controls, and the save button writes them back through
 * setProxy once both ports parse as integers. The layout is built in code by two helpers that
 * place a checkbox or a labelled text box at a given vertical offset, so rows sit 23 pixels apart
 * and the FTP block starts 25 pixels below the last HTTP row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaNor.utils;

namespace LorlaNor.controls
{
    /// <summary>
    /// 网络设置界面：HTTP 和 FTP 代理
    /// </summary>
    public class NetControl : DevExpress.XtraEditors.XtraUserControl
    {
        private CheckBox httpCheckBox;
        private TextBox httpIpTextBox;
        private TextBox httpPortTextBox;
        private TextBox httpUserTextBox;
        private TextBox httpPasswordTextBox;
        private CheckBox ftpCheckBox;
        private TextBox ftpIpTextBox;
        private TextBox ftpPortTextBox;
        private TextBox ftpUserTextBox;
        private TextBox ftpPasswordTextBox;
        private DevExpress.XtraEditors.SimpleButton saveButton;

        public NetControl()
        {
            InitializeComponent();

            // Has to run after InitializeComponent because it fills the boxes that method creates.
            ProxySettings ps = LorlaNorUtils.getProxy();
            this.httpCheckBox.Checked = ps.IshttpProxy;
            this.httpIpTextBox.Text = ps.HttpIp;
            // Ports are stored as numbers, so they are turned into text here and parsed back on
            // save.
            this.httpPortTextBox.Text = ps.HttpPort.ToString();
            this.httpUserTextBox.Text = ps.HttpUser;
            this.httpPasswordTextBox.Text = ps.HttpPassword;
            this.ftpCheckBox.Checked = ps.IsftpProxy;
            this.ftpIpTextBox.Text = ps.FtpIp;
            this.ftpPortTextBox.Text = ps.FtpPort.ToString();
            this.ftpUserTextBox.Text = ps.FtpUser;
            this.ftpPasswordTextBox.Text = ps.FtpPassword;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.httpCheckBox = this.addCheckBox("使用HTTP代理", 5);
            this.httpIpTextBox = this.addTextBox("地址：", 28);
            this.httpPortTextBox = this.addTextBox("端口：", 51);
            this.httpUserTextBox = this.addTextBox("用户：", 74);
            this.httpPasswordTextBox = this.addTextBox("密码：", 97);
            this.ftpCheckBox = this.addCheckBox("使用FTP代理", 122);
            this.ftpIpTextBox = this.addTextBox("地址：", 145);
            this.ftpPortTextBox = this.addTextBox("端口：", 168);
            this.ftpUserTextBox = this.addTextBox("用户：", 191);
            this.ftpPasswordTextBox = this.addTextBox("密码：", 214);
            this.httpPasswordTextBox.PasswordChar = '*';
            this.ftpPasswordTextBox.PasswordChar = '*';
            // 
            // saveButton
            // 
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton.Location = new Point(130, 5);
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.Text = "保存";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.Controls.Add(this.saveButton);
            // 
            // NetControl
            // 
            this.Name = "NetControl";
            this.Size = new Size(218, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Places a checkbox at the left margin (x = 10) at the given top, adds it to this control
        /// and returns it so the caller can keep a reference.
        /// </summary>
        private CheckBox addCheckBox(String text, int top)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.AutoSize = true;
            checkBox.Location = new Point(10, top);
            checkBox.Text = text;
            this.Controls.Add(checkBox);
            return checkBox;
        }

        /// <summary>
        /// Adds a caption label at x = 25 and a 135-pixel text box at x = 70 on the same row. The
        /// label sits 3 pixels lower so its text lines up with the box text. Only the text box is
        /// returned; the label is not referenced again.
        /// </summary>
        private TextBox addTextBox(String caption, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(25, top + 3);
            label.Text = caption;
            this.Controls.Add(label);

            TextBox textBox = new TextBox();
            textBox.Location = new Point(70, top);
            textBox.Size = new Size(135, 21);
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// 保存代理设置到 ProxySettings.xml
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            int httpPort;
            int ftpPort;
            // Both ports must parse before anything is saved. Spaces are trimmed first, so " 8080
            // " is accepted, but "80a" or an empty box shows the warning and saves nothing.
            // Because of the short-circuit, a bad HTTP port skips the FTP parse.
            if (!int.TryParse(this.httpPortTextBox.Text.Trim(), out httpPort)
                || !int.TryParse(this.ftpPortTextBox.Text.Trim(), out ftpPort))
            {
                MessageBox.Show("端口必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Addresses and user names are trimmed, but passwords are passed exactly as typed, so
            // spaces inside or around a password are kept.
            LorlaNorUtils.setProxy(this.httpCheckBox.Checked, this.httpIpTextBox.Text.Trim(), httpPort,
                this.httpUserTextBox.Text.Trim(), this.httpPasswordTextBox.Text,
                this.ftpCheckBox.Checked, this.ftpIpTextBox.Text.Trim(), ftpPort,
                this.ftpUserTextBox.Text.Trim(), this.ftpPasswordTextBox.Text);
            MessageBox.Show("代理设置已保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
