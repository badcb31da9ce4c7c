/*
 * Drives MainForm's login, user info and logout as a user would, calling private handlers and
 * fields by name through Reach while DialogCloser answers message boxes and collects their text.
 * Login state lives in the shared LorlaNorService.getInstance().User, so tests that log in set it
 * back to null. One test checks what loginWebLink sends by pointing it at a local HttpListener.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using LorlaNor;
using LorlaNor.controls;
using LorlaNor.dataService;
using LorlaNor.utils;
using Xunit;

namespace LorlaNor.Tests
{
    /// <summary>
    /// 登录、用户信息与注销（需要数据服务替身）
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Depth-first search: each child is tested before its own children, and the first control
        /// of type T in Controls order is returned, or null if there is none.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // 打开主窗体，在登录框里输入并点击登录，返回弹出的消息
        private static DialogCloser Login(MainForm form, string name, string password)
        {
            // The closer exists before the form is shown, so any box raised while showing or
            // logging in is answered; it is returned after disposal, and callers only read the
            // texts it gathered.
            using (DialogCloser d = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                UserLogin login = Find<UserLogin>(form);
                Reach.Field<TextBox>(login, "userNameTextBox").Text = name;
                Reach.Field<TextBox>(login, "passwordTextBox").Text = password;
                Reach.Click(login, "loginButton_Click");
                return d;
            }
        }

        [Fact]
        public void RightPasswordShowsUserInfo()
        {
            using (MainForm form = new MainForm())
            {
                // 冻结用户可以登录但不能下单，也就不会恢复别的测试留下的订单
                DialogCloser d = Login(form, "frozenuser", "demo123");
                // On success the login box is removed and UserInfoControl takes its place.
                Assert.Null(Find<UserLogin>(form));
                Assert.NotNull(Find<UserInfoControl>(form));
                Assert.Contains("冻结", d.AllText);
                LorlaNorService.getInstance().User = null;
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (MainForm form = new MainForm())
            {
                DialogCloser d = Login(form, "demouser", "wrong");
                // Assert.Single also proves that exactly one message box was shown.
                Assert.Contains("用户名或密码错误", Assert.Single(d.Texts));
                Assert.NotNull(Find<UserLogin>(form));
                Assert.Null(LorlaNorService.getInstance().User);
            }
        }

        [Fact]
        public void EmptyPasswordIsRefused()
        {
            using (MainForm form = new MainForm())
            {
                DialogCloser d = Login(form, "demouser", "");
                Assert.Contains("请输入密码", Assert.Single(d.Texts));
                Assert.NotNull(Find<UserLogin>(form));
            }
        }

        [Fact]
        public void LogOutBringsLoginBack()
        {
            using (MainForm form = new MainForm())
            {
                Login(form, "frozenuser", "demo123");
                using (DialogCloser d = new DialogCloser(DialogResult.OK))
                {
                    Reach.Call(Find<UserInfoControl>(form), "logOutLinkLabel_LinkClicked", null, null);
                    Assert.Contains("注销", d.AllText);
                }
                Assert.Null(Find<UserInfoControl>(form));
                Assert.NotNull(Find<UserLogin>(form));
                Assert.Null(LorlaNorService.getInstance().User);
            }
        }

        [Fact]
        public void LoginWebLinkPostsPasswordNotInAddress()
        {
            ApplicationConfig ac = LorlaNorUtils.getConfiguration();
            string web = ac.WEB_URL;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8766/");
            listener.Start();
            // The continuation reads the posted body and closes the response so the client call
            // can finish, then returns the raw path and the body joined by a space.
            Task<string> request = listener.GetContextAsync().ContinueWith(t =>
            {
                string form = new StreamReader(t.Result.Request.InputStream).ReadToEnd();
                t.Result.Response.Close();
                return t.Result.Request.RawUrl + " " + form;
            });
            try
            {
                ac.WEB_URL = "http://127.0.0.1:8766";
                // The password holds & and = so the test can see that they are escaped and do not
                // split the form into extra fields.
                WebClientService.loginWebLink("demouser", "a&b=c");
                Assert.True(request.Wait(5000));
            }
            finally
            {
                ac.WEB_URL = web;
                listener.Close();
            }
            // There is no query string after the login path, and the password arrives in the body
            // as a%26b%3dc.
            Assert.Equal(LorlaNorConst.loginURL + " username=demouser&password=a%26b%3dc", request.Result);
        }

        [Fact]
        public void UpdateValuesShowsBalance()
        {
            User user = LorlaNorService.getInstance().UserLogin("demouser", "demo123");
            // Cleared at once: the control is given the User object directly, and no login state
            // is left behind.
            LorlaNorService.getInstance().User = null;
            using (UserInfoControl info = new UserInfoControl())
            {
                info.updateValues(user);
                Assert.Contains("账户余额：" + user.AccountBalance + "元", Reach.Field<Label>(info, "infoLabel").Text);
            }
        }
    }
}
