/*
 * Logs a demo account in twice at form construction. It first fetches a user record by the demo
 * credentials from the app settings and writes its overdue flag and term to the console. It then
 * drives a hidden Internet Explorer instance that POSTs the sample credentials to the configured
 * login page, moves it to another page and shows it. Static helpers wrap the WinINet cookie calls,
 * and testcookie copies the login page's cookies onto a portal page as persistent cookies.
 * startUpload makes sure an FTP folder named test exists, then uploads one fixed picture and
 * checks it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SHDocVw;
using mshtml;
using LorlaNor.controls;
using LorlaNor.utils;
using System.Net.Mail;
using LorlaNor.dataService;
using System.Net;
using System.IO;

namespace LorlaNor
{
    public class XtraForm1 : DevExpress.XtraEditors.XtraForm
    {
        public XtraForm1()
        {
            InitializeComponent();
            //测试账号在App.config里设置
            string demoUser = System.Configuration.ConfigurationManager.AppSettings["demoUser"];
            string demoPassword = System.Configuration.ConfigurationManager.AppSettings["demoPassword"];
            DataDAL d = new DataDAL();
            User user = d.GetUserInfo(demoUser, demoPassword);

            Console.Write(user.AccountOverdueFlag + "   " + user.AccountTerm);
            
            string URL = LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorConst.loginURL;
            SHDocVw.InternetExplorer ie = new SHDocVw.InternetExplorer();
            
            ie.Visible = false;
           object o = null;
            //用户名和密码以表单POST，不放在地址里
            object postData = Encoding.UTF8.GetBytes("username=" + System.Web.HttpUtility.UrlEncode(System.Configuration.ConfigurationManager.AppSettings["sampleUser"]) + "&password=" + System.Web.HttpUtility.UrlEncode(System.Configuration.ConfigurationManager.AppSettings["samplePassword"]));
            // This header makes the server read the POST body as form fields; each header line
            // must end with CRLF.
            object headers = "Content-Type: application/x-www-form-urlencoded\r\n";
            ie.Navigate(URL, ref o, ref o, ref postData, ref headers);
            SHDocVw.InternetExplorer newIE = new SHDocVw.InternetExplorer();
            newIE.Quit();

            // Polls every two seconds until the navigation completes; there is no timeout, so a
            // page that never finishes blocks the constructor.
            while (ie.Busy)
            {
                System.Threading.Thread.Sleep(2000);
            }
            IHTMLDocument2 doc = (IHTMLDocument2)ie.Document;

            // Setting the document's url navigates the same browser window, which already holds
            // the session from the login POST.
            doc.url = "/wdzh/wangluo.aspx";

            // The window is made visible only after the login and the redirect.
            ie.Visible = true;
            
        }
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);
      
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetGetCookie(string lpszUrlName, string lbszCookieName, StringBuilder lpszCookieData, ref int lpdwSize);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetLastError();
        public static string getCookie(string url,string cookieName)
        {
             
            // size is both input and output: it passes the buffer capacity of 1000 and the call
            // updates it. On failure the Win32 error code is shown and null is returned.
            int size = 1000;
            StringBuilder sb = new StringBuilder(size);
            if (!InternetGetCookie(url, cookieName, sb, ref size))
            {
                MessageBox.Show(Marshal.GetLastWin32Error().ToString());
                return null;
            }
            return  sb.ToString();
        }
        public static void setCookie(string url,string name,string value)
        {
           InternetSetCookie(url,name,value);
        
        }
        public static void testcookie()
        {
            // The buffer is pre-filled with 2048 spaces so that its Length can be passed as the
            // capacity.
            StringBuilder sb = new StringBuilder(new string(' ', 2048));
            int size = sb.Length;
            InternetGetCookie(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorConst.loginURL, null, sb, ref size);
            string[] cookiefiles = Directory.GetFiles(System.Environment.GetFolderPath(Environment.SpecialFolder.Cookies));
            foreach (string delcookiefile in cookiefiles)
            {
                // The check uses "> 0", so a match at index 0 is skipped; any other occurrence in
                // the full path counts.
                int subidx = delcookiefile.ToLower().IndexOf("photo-portal");
                if (subidx > 0)
                {
                    File.Delete(delcookiefile);
                }
            }
            // A cookie string such as "a=1; b=2" splits into "a=1" and " b=2". The key is trimmed
            // later.
            string[] cookies = sb.ToString().Split(';');
            foreach (string cookie in cookies)
            {
                // The limit of 2 keeps any further '=' inside the value, so "t=x=y" gives key t
                // and value "x=y". Pieces without an '=' are skipped.
                string[] cookiesub = cookie.Split(new char[] { '=' }, 2);
                if (cookiesub.Length < 2) continue;
                string cookieKey = cookiesub[0].Trim();
                // The expires attribute turns each copied cookie into a persistent cookie instead
                // of a session cookie.
                string cookieValue = cookiesub[1] + ";expires=Sun,22-Feb-2099 00:00:00 GMT";
                InternetSetCookie("http://photo-portal.example/wdzh/wangluo.aspx", cookieKey, cookieValue);
            }
        }
        private void startUpload()
        {
            
            try
            {
                FtpClientService ftp = new FtpClientService();
              
                string url = "ftp://" + ftp.Ftpserverip + ":" + ftp.Ftpserverport;
                string remotefolderpath = url + "/"+ "test";
               
                FileStruct vfile = ftp.GetFile(url, "test");

                // The folder is created when no entry named test is found, or when the entry found
                // is not a directory.
                if (vfile == null || !vfile.isDirectory)
                {
                    ftp.MakeDir(remotefolderpath + "/");
                }
                try
                {

                    
                    UploadPictureItem UItem = new UploadPictureItem();
                    Picture Img = new Picture();
                    Img.FileName = "test&.jpg";
                    Img.PicPath = "C:\\Documents and Settings\\someuser\\My Documents\\图片收藏\\test\\复件 test#&^$@%.jpg";
                    Img.Remarks2 = "复件 test#&^$@%.jpg";
                    UItem.Picture = Img;
                    // The local path comes from the item, and Remarks2 supplies the remote file
                    // name.
                    ftp.UploadFile(UItem, UItem.PicPath.Trim(), new Uri(remotefolderpath + "/"),Img.Remarks2);
                    // Remarks1 is set to the check state before checkUpLoadFile verifies the same
                    // file at the same remote location.
                    UItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_CHECK;
                    ftp.checkUpLoadFile(UItem, UItem.PicPath.Trim(), new Uri(remotefolderpath + "/"), Img.Remarks2);
                 
           }
                catch (FileNotFoundException e)
                {
                    MessageBox.Show(e.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show(Program.getMainForm(), "访问ftp服务器出现错误！" + "创建目录出错，请尝试重新操作！" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }  
        }
        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(804, 445);
            this.webBrowser1.TabIndex = 0;
            // 
            // XtraForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 445);
            this.Controls.Add(this.webBrowser1);
            this.Name = "XtraForm1";
            this.Text = "XtraForm1";
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.ComponentModel.IContainer components = null;
    }
}
