/*
 * Tests the photo selection controls against a temporary folder that holds two small JPEGs and a
 * text file, after the shared service singleton has been logged in. Each test puts a control on a
 * host form and drives its private list views, combo box, text box and click handlers through
 * reflection. It then checks the picture list raised by the next step, the error dialogs, or the
 * state carried across a list-to-picture-to-list view switch. The folder and the form belong to
 * each test instance and are removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using LorlaNor.controls;
using LorlaNor.dataService;
using LorlaNor.utils;
using Xunit;

namespace LorlaNor.Tests
{
    /// <summary>
    /// 选择照片（列表视图和图片视图，需要数据服务替身）
    /// </summary>
    public class SelectPictureTests : IDisposable
    {
        /// <summary>
        /// A unique name per instance gives each test its own folder, which Dispose deletes
        /// recursively with its files.
        /// </summary>
        private readonly DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "select-" + Guid.NewGuid()));
        private readonly Form host = new Form();

        public SelectPictureTests()
        {
            foreach (string name in new[] { "a.jpg", "b.jpg" })
            {
                using (Bitmap bitmap = new Bitmap(80, 60))
                {
                    bitmap.Save(Path.Combine(folder.FullName, name), ImageFormat.Jpeg);
                }
            }
            // A non-photo file in the folder; the first test's count of 2 list items shows it is
            // left out of the list.
            File.WriteAllText(Path.Combine(folder.FullName, "note.txt"), "不是照片");
            LorlaNorService.getInstance().UserLogin("demouser", "demo123");
        }

        public void Dispose()
        {
            host.Dispose();
            folder.Delete(true);
        }

        // 放到窗体上，list 时列出测试文件夹
        private T Show<T>(T c, bool list) where T : SelectPictureControl2
        {
            host.Controls.Add(c);
            // Showing the host creates the control handles before the list is filled or any
            // handler is invoked.
            host.Show();
            if (list)
            {
                c.initListView1(folder);
            }
            return c;
        }

        // 勾选照片，设规格和数量后点“保存设定”

        private static void Add(SelectPictureControl2 c, int formatIndex, string count, params int[] photos)
        {
            foreach (int i in photos)
            {
                // Indexes follow the list order, where 0 is a.jpg and 1 is b.jpg, as the first
                // test's path check shows.
                Reach.Field<ListView>(c, "listView1").Items[i].Checked = true;
            }
            Reach.Field<ComboBox>(c, "formatComboBox").SelectedIndex = formatIndex;
            Reach.Field<TextBox>(c, "countTextBox").Text = count;
            Reach.Click(c, "addButton_Click");
        }

        [Fact]
        public void AddedPhotosCarryPriceTotalSizeAndUploadName()
        {
            SelectPictureControl2 c = Show(new SelectPictureControl2(), true);
            Assert.Equal(2, Reach.Field<ListView>(c, "listView1").Items.Count);
            Format format = (Format)Reach.Field<ComboBox>(c, "formatComboBox").Items[1];
            // The three adds are format 1 with count 3 for a and b, format 1 with count 3 for a
            // again, and format 0 with count 3 for a, which gives four pictures in that order.
            Add(c, 1, "3", 0, 1);
            Add(c, 1, "3", 0);
            Add(c, 0, "3", 0);
            List<Picture> pictures = null;
            c.CheckAddress += (s, e) => pictures = (List<Picture>)e.pictures;
            Reach.Click(c, "nextButton_Click");

            Assert.Equal(4, pictures.Count);
            Picture a = pictures[0];
            Assert.Equal(Path.Combine(folder.FullName, "a.jpg"), a.PicPath);
            Assert.Equal(new FileInfo(a.PicPath).Length, a.PhoneSize);
            Assert.Equal(format.FormatID, a.FormatID);
            Assert.Equal(format.FormatType, a.Inch);
            Assert.Equal(format.Price, a.Price);
            // With a count of 3, the total is three times the unit price of format 1.
            Assert.Equal(format.Price * 3, a.Total);
            Assert.Equal(LorlaNorConst.UPLOAD_STATE_NOUPLOAD, a.Remarks1);
            // 同一上传文件夹（规格 x 数量）中重名的改名，别的文件夹中不改
            Assert.Equal(new[] { "a.jpg", "b.jpg", "a(1).jpg", "a.jpg" }, pictures.ConvertAll(p => p.Remarks2).ToArray());
        }

        [Fact]
        public void CountMustBeAPositiveInteger()
        {
            SelectPictureControl2 c = Show(new SelectPictureControl2(), true);
            // Each invalid count opens a message box that this closer answers OK and records, so
            // the add calls do not block.
            using (DialogCloser d = new DialogCloser(DialogResult.OK))
            {
                Add(c, 0, "0", 0);
                Add(c, 0, "两张", 0);
                Assert.Equal(2, d.Texts.FindAll(t => t.Contains("数量必须是大于0的整数")).Count);
            }
            Assert.Empty(Reach.Field<ListView>(c, "listView2").Items);
        }

        [Fact]
        public void SwitchingViewKeepsPhotosFormatAndCount()
        {
            SelectPictureControl2 list = Show(new SelectPictureControl2(), true);
            Add(list, 2, "4", 1);
            ChangeViewArgs args = null;
            list.ChangeToPic += (s, e) => args = e;
            Reach.Click(list, "changeButton_Click");

            // The picture view is built with list false, so its photo list comes only from the
            // arguments passed by the list view.
            SelectPictureControl pic = Show(new SelectPictureControl(), false);
            pic.initByChangeView(args.list1, args.list2, args.formatObj, args.count);
            ChangeViewArgs back = null;
            pic.ChangeToList += (s, e) => back = e;
            Reach.Click(pic, "changeButton_Click");

            SelectPictureControl2 again = Show(new SelectPictureControl2(), false);
            again.initByChangeView(back.list1, back.list2, back.formatObj, back.count);
            // The picture view can be checked through the list control type because it derives
            // from it.
            foreach (SelectPictureControl2 c in new SelectPictureControl2[] { pic, again })
            {
                Assert.Equal(2, Reach.Field<ListView>(c, "listView1").Items.Count);
                Assert.Equal("b.jpg", Reach.Field<ListView>(c, "listView2").Items[0].Text);
                Assert.Equal(2, Reach.Field<ComboBox>(c, "formatComboBox").SelectedIndex);
                Assert.Equal("4", Reach.Field<TextBox>(c, "countTextBox").Text);
            }
        }
    }
}
