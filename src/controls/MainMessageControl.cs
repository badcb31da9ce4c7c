/*
 * Builds the welcome screen. The constructor lays out two labels, then fetches the articles for
 * the news class from the shared service and lists their titles under a heading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorlaNor.dataService;
using LorlaNor.utils;

namespace LorlaNor.controls
{
    /// <summary>
    /// 信息中心界面：欢迎语和最新文章标题
    /// </summary>
    public class MainMessageControl : DevExpress.XtraEditors.XtraUserControl
    {
        private Label welcomeLabel;
        private Label articleLabel;

        public MainMessageControl()
        {
            InitializeComponent();

            // 读取最新文章（出错时抛出 ExecuteSQLException，由主窗体处理）
            List<Article> articles = LorlaNorService.getInstance().GetByIDForThree(LorlaNorConst.NEWS_CLASSID);
            String text = "最新消息：\n";
            // A null result leaves only the heading; there is no separate message for an empty
            // list.
            if (articles != null)
            {
                foreach (Article article in articles)
                {
                    // Each title goes on its own line with a leading dot; two titles A and B give
                    // the heading, a blank line, then "· A" and "· B".
                    text += "\n· " + article.Title;
                }
            }
            this.articleLabel.Text = text;
        }

        private void InitializeComponent()
        {
            this.welcomeLabel = new Label();
            this.articleLabel = new Label();
            this.SuspendLayout();
            // 
            // welcomeLabel
            // 
            this.welcomeLabel.AutoSize = true;
            this.welcomeLabel.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.welcomeLabel.Location = new Point(20, 20);
            this.welcomeLabel.Text = "欢迎使用星河影像网络冲印客户端！";
            // 
            // articleLabel
            // 
            this.articleLabel.Location = new Point(20, 60);
            this.articleLabel.Size = new Size(520, 260);
            // 
            // MainMessageControl
            // 
            this.Controls.Add(this.welcomeLabel);
            this.Controls.Add(this.articleLabel);
            this.Name = "MainMessageControl";
            this.Size = new Size(566, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
