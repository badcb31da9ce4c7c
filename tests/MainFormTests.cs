/*
 * Covers MainForm's remaining features, each test undoing shared state in finally. The
 * message-center test swaps Console.Out to capture what the SHDocVw browser writes. The proxy test
 * resets LorlaNorUtils' private static cache ps by reflection to force a reread of
 * ProxySettings.xml. The tree test walks real folders under the filesystem root, and the
 * sent-order test checks that work raised on another thread ends up on the form's thread.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorlaNor;
using LorlaNor.controls;
using LorlaNor.dataService;
using LorlaNor.treeview;
using LorlaNor.utils;
using SHDocVw;
using Xunit;

namespace LorlaNor.Tests
{
    /// <summary>
    /// 主窗体的其余工作：信息中心与链接、收货地址、网络设置、浏览文件夹、退出
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void MessageCenterListsArticlesAndLinksLogInThroughIE()
        {
            // A newly created control already shows the article list; one known headline is enough
            // to check.
            Assert.Contains("· 五一假期照常营业", Reach.Field<Label>(new MainMessageControl(), "articleLabel").Text);

            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            LorlaNorService.getInstance().UserLogin("demouser", "demo123");
            // Running counts browsers that have not quit, so comparing it afterwards shows how
            // many openurl created.
            int running = InternetExplorerClass.Running;
            try
            {
                Console.SetOut(output);
                WebClientService.openurl(LorlaNorConst.orderManagerURL);
            }
            finally
            {
                Console.SetOut(console);
                LorlaNorService.getInstance().User = null;
                WebClientService.clear();
            }
            string web = LorlaNorUtils.getConfiguration().WEB_URL;
            // 登录以表单 POST，密码不在地址里；只开了一个浏览器
            Assert.Equal("IE: " + web + LorlaNorConst.loginURL + "\n" + "IE: POST username, password\n"
                + "IE: " + web + LorlaNorConst.orderManagerURL + "\n", output.ToString().Replace("\r", ""));
            Assert.Equal(running + 1, InternetExplorerClass.Running);
        }

        [Fact]
        public void AddressListShowsDeliveryAddress()
        {
            User user = LorlaNorService.getInstance().UserLogin("demouser", "demo123");
            LorlaNorService.getInstance().User = null;
            AddressList list = new AddressList();
            list.updateValues(user);
            string text = Reach.Field<Label>(list, "addressLabel").Text;
            Assert.Contains("地址：" + user.Adress, text);
            Assert.Contains("邮编：" + user.PostCode, text);
        }

        [Fact]
        public void NetControlSavesProxyThatANewStartReads()
        {
            // This is the private static cache of proxy settings; setting it to null makes the
            // next read load the file again, as a fresh start would.
            FieldInfo cache = typeof(LorlaNorUtils).GetField("ps", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                File.Delete("ProxySettings.xml");
                cache.SetValue(null, null);
                NetControl net = new NetControl();
                // 没有保存过，IE也没有代理：不用代理
                Assert.False(Reach.Field<CheckBox>(net, "httpCheckBox").Checked);
                Reach.Field<CheckBox>(net, "httpCheckBox").Checked = true;
                Reach.Field<TextBox>(net, "httpIpTextBox").Text = "127.0.0.1";
                // A non-numeric port must stop the save with a message and leave no file behind.
                Reach.Field<TextBox>(net, "httpPortTextBox").Text = "abc";
                // The FTP port is typed while the FTP box stays unchecked; after reload the port
                // is kept but the box is still off.
                Reach.Field<TextBox>(net, "ftpPortTextBox").Text = "2121";
                using (DialogCloser d = new DialogCloser(DialogResult.OK))
                {
                    Reach.Click(net, "saveButton_Click");
                    Assert.Contains("端口必须是数字", d.AllText);
                    Assert.False(File.Exists("ProxySettings.xml"));
                    Reach.Field<TextBox>(net, "httpPortTextBox").Text = "3128";
                    Reach.Click(net, "saveButton_Click");
                }

                cache.SetValue(null, null);
                net = new NetControl();
                Assert.True(Reach.Field<CheckBox>(net, "httpCheckBox").Checked);
                Assert.Equal("127.0.0.1", Reach.Field<TextBox>(net, "httpIpTextBox").Text);
                Assert.Equal("3128", Reach.Field<TextBox>(net, "httpPortTextBox").Text);
                Assert.False(Reach.Field<CheckBox>(net, "ftpCheckBox").Checked);
                Assert.Equal("2121", Reach.Field<TextBox>(net, "ftpPortTextBox").Text);

                // 还没读过代理设置就保存
                cache.SetValue(null, null);
                // Saving while the cache is empty must still write the file, including the second
                // address, 127.0.0.9.
                LorlaNorUtils.setProxy(false, "", 0, "", "", true, "127.0.0.9", 21, "", "");
                Assert.Contains("<ip>127.0.0.9</ip>", File.ReadAllText("ProxySettings.xml"));
            }
            finally
            {
                File.Delete("ProxySettings.xml");
                cache.SetValue(null, null);
            }
        }

        [Fact]
        public void ClickOnFolderInTreeListsItsPhotos()
        {
            // Each run gets a unique temporary folder, so runs never collide on it.
            DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lorlanor-tree-" + Guid.NewGuid().ToString("N")));
            try
            {
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 30))
                {
                    // Writes a real 40×30 JPEG, so the folder holds exactly one photo to list.
                    bitmap.Save(Path.Combine(folder.FullName, "a.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                using (MainForm form = new MainForm())
                {
                    using (new DialogCloser(DialogResult.OK))
                    {
                        form.Show();
                    }
                    LorlaNorService.getInstance().UserLogin("demouser", "demo123");
                    // Private method called by name to show the photo-selection page before the
                    // tree is used.
                    Reach.Call(form, "showSelectPictureTabPage");

                    // 在“我的电脑”下逐级展开到临时文件夹
                    TreeView tree = Reach.Field<ExplorerTreeView>(form, "treeExplorer").getTreeWin();
                    // The last root node's children include the filesystem root "/"; each path
                    // segment is then looked up only after its parent is expanded, and a missing
                    // segment makes Find return null, so the next Expand throws.
                    TreeNode node = Find(tree.Nodes[tree.Nodes.Count - 1].Nodes, "/");
                    foreach (string part in folder.FullName.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        node.Expand();
                        node = Find(node.Nodes, part);
                    }
                    Assert.Equal(folder.FullName, ((ShellItem)node.Tag).GetPath());
                    // A single left click is passed to the private handler in the same form the
                    // tree would raise it.
                    Reach.Call(form, "nodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));

                    ListView photos = Reach.Field<ListView>(Reach.Field<Control>(form, "selectPictureControl"), "listView1");
                    Assert.Equal("a.jpg", ((ListViewItem)Assert.Single(photos.Items)).Text);
                }
            }
            finally
            {
                LorlaNorService.getInstance().User = null;
                folder.Delete(true);
            }
        }

        /// <summary>
        /// Searches direct children only and returns the first exact text match, or null.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                {
                    return n;
                }
            }
            return null;
        }

        [Fact]
        public void SentOrderClearsTheFormOnTheFormsThread()
        {
            using (MainForm form = new MainForm())
            {
                using (new DialogCloser(DialogResult.OK))
                {
                    form.Show();
                }
                LorlaNorService.getInstance().UserLogin("demouser", "demo123");
                Thread clearedOn = null;
                // Records the thread on which the tab page receives a new control, which is how
                // the clearing of the form shows up here.
                Reach.Field<Control>(form, "selectPictureTabPage").ControlAdded += delegate { clearedOn = Thread.CurrentThread; };
                try
                {
                    // 订单完成事件来自上传线程
                    Thread upload = new Thread(delegate () { Reach.Call(form, "onSendOrderSuccess", null, EventArgs.Empty); });
                    upload.Start();
                    // Joining the upload thread means the handler has already returned before any
                    // message is pumped, so clearing done on the form's thread can only run in the
                    // loop below.
                    upload.Join();
                    DateTime end = DateTime.Now.AddSeconds(20);
                    // Pumps messages for up to 20 seconds until the queued work has run.
                    while (clearedOn == null && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
                finally
                {
                    LorlaNorService.getInstance().User = null;
                }
                // Passes only if the controls were added on the test's own thread, the one that
                // created the form.
                Assert.Same(Thread.CurrentThread, clearedOn);
            }
        }

        [Fact]
        public void ClosingAsksAndNoKeepsTheClientOpen()
        {
            using (MainForm form = new MainForm())
            {
                using (new DialogCloser(DialogResult.OK))
                {
                    form.Show();
                }
                using (DialogCloser d = new DialogCloser(DialogResult.No))
                {
                    form.Close();
                    Assert.Contains("确定退出客户端吗", d.AllText);
                }
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
        }
    }
}
