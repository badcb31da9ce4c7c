/*
 * A modal dialog whose three buttons each close it with a different DialogResult, so the caller
 * reads the result of ShowDialog. OK confirms the order with the photos already uploaded, No
 * cancels the order and Cancel returns to uploading; closing the window also gives Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorlaNor.controls
{
    /// <summary>
    /// 放弃上传确认框：确定订单（OK）、取消订单（No）、返回上传（Cancel）
    /// </summary>
    public class OverUploadMessageBox : DevExpress.XtraEditors.XtraForm
    {
        private LabelControl textLabel;
        private SimpleButton okButton;
        private SimpleButton cancleOrderButton;
        private SimpleButton backButton;

        public OverUploadMessageBox(string text)
        {
            InitializeComponent();
            // Set after InitializeComponent has created the label, and the auto-sized label grows
            // to fit the message.
            this.textLabel.Text = text;
        }

        private void InitializeComponent()
        {
            this.textLabel = new LabelControl();
            this.okButton = new SimpleButton();
            this.cancleOrderButton = new SimpleButton();
            this.backButton = new SimpleButton();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new Point(20, 20);
            this.textLabel.Name = "textLabel";
            this.textLabel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(20, 170);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(140, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "确定订单（已上传照片）";
            this.okButton.DialogResult = DialogResult.OK;
            // 
            // cancleOrderButton
            // 
            this.cancleOrderButton.Location = new Point(170, 170);
            this.cancleOrderButton.Name = "cancleOrderButton";
            this.cancleOrderButton.Size = new Size(90, 26);
            this.cancleOrderButton.TabIndex = 2;
            this.cancleOrderButton.Text = "取消订单";
            this.cancleOrderButton.DialogResult = DialogResult.No;
            // 
            // backButton
            // 
            this.backButton.Location = new Point(270, 170);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(90, 26);
            this.backButton.TabIndex = 3;
            this.backButton.Text = "返回上传";
            this.backButton.DialogResult = DialogResult.Cancel;
            // 
            // OverUploadMessageBox
            // 
            this.ClientSize = new Size(380, 212);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancleOrderButton);
            this.Controls.Add(this.backButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "OverUploadMessageBox";
            this.Text = "确定订单并放弃上传";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
