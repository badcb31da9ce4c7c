using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LorlaNor.controls;
using LorlaNor.dataService;
using LorlaNor.utils;
using Xunit;

namespace LorlaNor.Tests
{
    public class OrderTests
    {
        private readonly LorlaNorService service = LorlaNorService.getInstance();

        public OrderTests()
        {
            // xUnit builds a new instance for each test, so every test starts logged in.
            service.UserLogin("demouser", "demo123");
        }

        // 噪点 BMP 照片，1000 x height；格式 1 = 5寸 0.5 元，2 = 6寸 0.8 元
        private static Picture photo(string name, int height, int formatID, int number)
        {
            string path = Path.Combine(Path.GetTempPath(), "lorlanor-order-" + name);
            // A width of 1000 at 24 bits gives rows of exactly 3000 bytes, so a BMP is 3000 ×
            // height plus a small header; height 10 gives about 30 KB, and height 3000 about 9 MB.
            using (Bitmap b = new Bitmap(1000, height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = b.LockBits(new Rectangle(0, 0, 1000, height), ImageLockMode.WriteOnly, b.PixelFormat);
                byte[] noise = new byte[data.Stride * height];
                // Seeding with the height makes each photo's bytes repeatable, and photos of
                // different heights differ.
                new Random(height).NextBytes(noise);
                Marshal.Copy(noise, 0, data.Scan0, noise.Length);
                b.UnlockBits(data);
                b.Save(path, ImageFormat.Bmp);
            }
            Picture p = new Picture();
            p.PicPath = path;
            // Remarks2 is the remote file name: the tests look for the file on the server under
            // ftpUrl by this name.
            p.FileName = p.Remarks2 = name;
            p.PhoneSize = new FileInfo(path).Length;
            p.FormatID = formatID;
            p.FormatType = p.Inch = formatID == 1 ? "5寸" : "6寸";
            p.Number = number;
            p.Price = formatID == 1 ? 0.5f : 0.8f;
            // For example, 0.5 × 2 = 1.0 for two 5寸 prints.
            p.Total = p.Price * number;
            p.Remarks0 = p.Remarks3 = "";
            p.Remarks1 = LorlaNorConst.UPLOAD_STATE_NOUPLOAD;
            return p;
        }

        // 经地址界面提交订单（postMode、quickly 为下拉框序号）
        private static Orders send(List<Picture> pictures, int postMode, int quickly)
        {
            AddressPostControl c = new AddressPostControl();
            c.initOrderInfo(pictures);
            ((ComboBox)c.Controls["postModeComboBox"]).SelectedIndex = postMode;
            ((ComboBox)c.Controls["quicklyComboBox"]).SelectedIndex = quickly;
            Orders sent = null;
            // The sent order comes back only through the SendOrder event; null means the event was
            // never raised.
            c.SendOrder += delegate (Object sender, EventArgs e) { sent = (Orders)((SendOrderEventArgs)e).order; };
            Reach.Click(c, "sendButton_Click");
            return sent;
        }

        // 窗体里上传到 SendOrderSuccess（至多 120 秒）；pauseWhen 成立时暂停，上传线程停下后点“确定订单并放弃上传”
        private static bool upload(OrderInfoControl1 c, Func<bool> pauseWhen)
        {
            bool done = false;
            bool paused = false;
            c.SendOrderSuccess += delegate (object sender, EventArgs e) { done = true; };
            // The control's upload threads, read by reflection so the loop can tell when a pause
            // has taken effect.
            List<Thread> threads = Reach.Field<List<Thread>>(c, "threadList");
            using (Form form = new Form())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 10;
                timer.Tick += delegate
                {
                    // Checked on the UI thread every 10 ms and then set to null, so the pause is
                    // clicked only once.
                    if (pauseWhen != null && pauseWhen())
                    {
                        pauseWhen = null;
                        Reach.Click(c, "pauseButton_Click");
                        paused = true;
                    }
                };
                timer.Start();
                c.Dock = DockStyle.Fill;
                form.Controls.Add(c);
                form.Show();
                DateTime end = DateTime.Now.AddSeconds(120);
                while (!done && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    // After pausing, this waits until no upload thread is alive plus 200 ms more,
                    // then asks to finish without the rest; the caller's DialogCloser answers that
                    // prompt.
                    if (paused && !threads.Exists(t => t.IsAlive))
                    {
                        paused = false;
                        Thread.Sleep(200);
                        Reach.Click(c, "overUploadButton_Click");
                    }
                }
            }
            // Returns false when the 120 seconds ran out first.
            return done;
        }

        private static string ftpUrl(Orders order, Picture p)
        {
            return "ftp://127.0.0.1:2121/" + order.OrderNum + "_" + order.OrderID + "/" + LorlaNorConst.defaultBigType
                + "/" + p.FormatType + " x " + p.Number;
        }

        private static FtpWebRequest request(string url, string method)
        {
            FtpWebRequest r = (FtpWebRequest)WebRequest.Create(url);
            r.Credentials = new NetworkCredential("lorlanor", "lorlanor");
            r.Method = method;
            return r;
        }

        [Fact]
        public void SendingStoresOrderWithPhotosAndOrderNum()
        {
            Orders sent = send(new List<Picture> { photo("s1.bmp", 10, 1, 2), photo("s2.bmp", 11, 2, 3) }, 0, 0);
            // The order is cancelled at once, but the stored order and its photos can still be
            // read back.
            service.CancleOrder(sent.OrderID, 0);

            Orders stored = service.getOrder(sent.OrderID);
            Assert.False(string.IsNullOrEmpty(sent.OrderNum));
            Assert.Equal(stored.OrderNum, sent.OrderNum);
            // The delivery address is stored as one string without separators.
            Assert.Equal("北京北京市建国路 88 号", stored.DeliverAddress);
            IList<Picture> photos = service.SelectPictureByOrderGUIId(sent.OrderID);
            Assert.Equal(2, photos.Count);
            Assert.Contains(photos, p => p.FileName == "s2.bmp" && p.Number == 3 && p.FormatType == "6寸");
        }

        [Fact]
        public void SendingWithoutPhoneSaysSoAndSendsNothing()
        {
            AddressPostControl c = new AddressPostControl();
            c.initOrderInfo(new List<Picture> { photo("n1.bmp", 10, 1, 1) });
            // A phone made of a single space counts as missing.
            c.Controls["phoneTextBox"].Text = " ";
            bool sent = false;
            c.SendOrder += delegate (Object sender, EventArgs e) { sent = true; };
            using (DialogCloser d = new DialogCloser(DialogResult.OK))
            {
                Reach.Click(c, "sendButton_Click");
                Assert.Contains("请填写联系电话", d.AllText);
            }
            Assert.False(sent);
        }

        [Fact]
        public void CompletedUploadPutsPhotosOnFtpAndChargesTotal()
        {
            // The print totals are 1.0 + 0.5 + 2.4 = 3.9.
            List<Picture> pictures = new List<Picture> { photo("c1.bmp", 300, 1, 2), photo("c2.bmp", 200, 1, 1), photo("c3.bmp", 250, 2, 3) };
            float before = service.UserLogin("demouser", "demo123").AccountBalance;
            // 快递到北京（运费 10），48小时（系数 1.2），服务费 5%
            Orders order = send(pictures, 1, 1);
            // 3.9 × 1.05 = 4.095, × 1.2 = 4.914, + 10 = 14.914, shown rounded as 14.91.
            float expected = 3.9f * 1.05f * 1.2f + 10;
            using (DialogCloser d = new DialogCloser(DialogResult.OK))
            {
                // The collected dialog text becomes the failure message.
                Assert.True(upload(new OrderInfoControl1(order, true), null), d.AllText);
                Assert.Contains("总价格为：" + Math.Round(expected, 2), d.AllText);
            }

            foreach (Picture p in pictures)
            {
                // Each photo on the server has the same size as the local file.
                Assert.Equal(p.PhoneSize, new FtpClientService().GetFile(ftpUrl(order, p), p.Remarks2).size);
            }
            Orders stored = service.getOrder(order.OrderID);
            Assert.Equal(LorlaNorConst.ORDER_STATE_SUCCESS, stored.OrderState);
            Assert.Equal(expected, stored.OrderTotalFees, 2);
            // The balance falls by the order total, compared to 2 decimals.
            Assert.Equal(before - expected, service.UserLogin("demouser", "demo123").AccountBalance, 2);
        }

        [Fact]
        public void CancelledOrderIsChargedNothing()
        {
            // x2 is about 9 MB, so it is still uploading when the pause comes after x1.
            List<Picture> pictures = new List<Picture> { photo("x1.bmp", 10, 1, 1), photo("x2.bmp", 3000, 1, 1) };
            float before = service.UserLogin("demouser", "demo123").AccountBalance;
            Orders order = send(pictures, 0, 0);
            // 第一张上传后暂停，放弃上传框里选“取消订单”
            using (DialogCloser d = new DialogCloser(DialogResult.No))
            {
                Assert.True(upload(new OrderInfoControl1(order, true), () => pictures[0].Remarks1 == LorlaNorConst.UPLOAD_STATE_SUCCESS), d.AllText);
                Assert.True(d.AllText.Contains("已经上传照片底片数量为：1张") && d.AllText.Contains("该订单已取消"), d.AllText);
            }
            Assert.Equal(LorlaNorConst.ORDER_STATE_CANCLE, service.getOrder(order.OrderID).OrderState);
            // The balance is unchanged, compared exactly.
            Assert.Equal(before, service.UserLogin("demouser", "demo123").AccountBalance);
        }

        // 在服务器上放文件的前 length 个字节（目录依次建好）
        private static void putPart(string url, string name, byte[] bytes, int length)
        {
            string dir = "";
            foreach (string part in url.Substring("ftp://".Length).Split('/'))
            {
                dir = dir == "" ? "ftp://" + part : dir + "/" + part;
                if (dir.IndexOf('/', "ftp://".Length) > 0)
                {
                    try
                    {
                        request(dir, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
                    }
                    catch (WebException)
                    {
                    }
                }
            }
            // The name is escaped so that spaces and Chinese characters survive in the URL.
            FtpWebRequest put = request(url + "/" + Uri.EscapeDataString(name), WebRequestMethods.Ftp.UploadFile);
            using (Stream s = put.GetRequestStream())
            {
                // Only the first length bytes are sent, which leaves a partial file.
                s.Write(bytes, 0, length);
            }
            put.GetResponse().Close();
        }

        private static byte[] download(string url)
        {
            using (WebResponse r = request(url, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (MemoryStream m = new MemoryStream())
            {
                r.GetResponseStream().CopyTo(m);
                return m.ToArray();
            }
        }

        [Fact]
        public void UploadFileSendsOnlyTheRestOfAPartlySentFile()
        {
            // 小于一块（3KB）的文件，和已传部分落在最后一块里的文件；文件名带空格和中文
            int[][] cases = { new int[] { 2000, 1000 }, new int[] { 7000, 6500 } };
            foreach (int[] c in cases)
            {
                string name = "续传 " + c[0] + ".jpg";
                string path = Path.Combine(Path.GetTempPath(), "lorlanor-" + c[0]);
                byte[] bytes = new byte[c[0]];
                new Random(c[0]).NextBytes(bytes);
                File.WriteAllBytes(path, bytes);
                FtpClientService ftp = new FtpClientService();
                // Each case gets a new directory on the server that the service itself is
                // configured for.
                string dir = "ftp://" + ftp.Ftpserverip + ":" + ftp.Ftpserverport + "/append-" + Guid.NewGuid().ToString("N");
                putPart(dir, name, bytes, c[1]);

                UploadPictureItem item = new UploadPictureItem();
                item.Picture = new Picture();
                item.IsStart = true;
                List<long> progress = new List<long>();
                // Records how far the upload has got at each progress event.
                ftp.UpLoadChange += delegate (object sender, UpLoadEventArgs e) { progress.Add(ftp.currentLength); };
                // The target is the directory with a trailing slash; the file name is passed
                // separately.
                Assert.True(ftp.UploadFile(item, path, new Uri(dir + "/"), name));

                // The full download must equal the original, meaning the part already there plus
                // what UploadFile added.
                Assert.Equal(bytes, download(dir + "/" + Uri.EscapeDataString(name)));
                // 进度从服务器上已有的部分算起，不超过文件大小
                Assert.NotEmpty(progress);
                Assert.All(progress, p => Assert.InRange(p, c[1], c[0]));
            }
        }

        [Fact]
        public void ResumedUploadCompletesPartlySentFiles()
        {
            // r1 上次只传了前一半；r2 已记为上传成功，服务器上却只有一半，它的尺寸也已不在格式表里
            Picture r1 = photo("r1.bmp", 700, 1, 1);
            Picture r2 = photo("r2.bmp", 600, 1, 1);
            r2.FormatType = r2.Inch = "10寸";
            List<Picture> pictures = new List<Picture> { r1, r2 };
            Orders sent = send(pictures, 0, 0);
            // r2 is marked uploaded only in the data service; its file is cut in half below.
            service.setPictureState(r2.PhoneID);
            List<byte[]> bytes = new List<byte[]>();
            foreach (Picture p in pictures)
            {
                bytes.Add(File.ReadAllBytes(p.PicPath));
                // Half of each file, rounded down, is placed in its folder.
                putPart(ftpUrl(sent, p), p.Remarks2, bytes[bytes.Count - 1], bytes[bytes.Count - 1].Length / 2);
            }

            // 重新登录后找回的订单
            Orders order = service.GetFalseOrder(service.User.CustomerID);
            Assert.Equal(sent.OrderID, order.OrderID);
            using (DialogCloser d = new DialogCloser(DialogResult.OK))
            {
                Assert.True(upload(new OrderInfoControl1(order, false), null), d.AllText);
            }
            for (int i = 0; i < pictures.Count; i++)
            {
                // Both files, r2 included, end up complete.
                Assert.Equal(bytes[i], download(ftpUrl(sent, pictures[i]) + "/" + pictures[i].Remarks2));
            }
            Assert.Equal(LorlaNorConst.ORDER_STATE_SUCCESS, service.getOrder(order.OrderID).OrderState);
        }
    }
}
