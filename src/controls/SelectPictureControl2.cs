/*
 * Lets the user tick photo files from a folder and add them to an order list, each with a size
 * format, a per-photo count and a price. The top panel picks the format and count; 保存设定 turns
 * every ticked file into a Picture with a unique upload name. The files and pictures lists are
 * handed by reference to the other view on a view switch and come back through initByChangeView,
 * so both views work on the same lists. 下一步 passes the pictures on through CheckAddress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorlaNor.dataService;
using LorlaNor.utils;

namespace LorlaNor.controls
{
    /// <summary>
    /// 选择照片界面（列表视图）：勾选文件夹中的照片，选规格、填数量后加入订单的照片列表。
    /// 图片视图 SelectPictureControl 继承本类，只改照片的显示方式。
    /// </summary>
    public class SelectPictureControl2 : XtraUserControl
    {
        /// <summary>
        /// Raised by 下一步 only when the order has at least one picture; the event args carry the
        /// live pictures list, not a copy.
        /// </summary>
        public delegate void CheckAddressHandler(Object sender, SelectPictureEventArgs e);
        public event CheckAddressHandler CheckAddress;
        /// <summary>
        /// Raised through the virtual changeView, which a subclass can override to raise its own
        /// event instead.
        /// </summary>
        public delegate void ChangeToPicHandler(Object sender, ChangeViewArgs e);
        public event ChangeToPicHandler ChangeToPic;

        // 照片文件的扩展名
        private static readonly string[] extensions = { ".jpg", ".jpeg", ".bmp", ".png", ".gif" };
        // 文件夹中的照片
        private List<FileInfo> files = new List<FileInfo>();
        // 订单中的照片
        private List<Picture> pictures = new List<Picture>();

        /// <summary>
        /// Protected so a derived view can change how the folder photos are shown; listView2 and
        /// the order controls stay private.
        /// </summary>
        protected ListView listView1 = new ListView();
        protected ImageList imageList = new ImageList();
        protected SimpleButton changeButton = new SimpleButton();
        private ListView listView2 = new ListView();
        private ComboBox formatComboBox = new ComboBox();
        private TextBox countTextBox = new TextBox();
        private LabelControl priceLabel = new LabelControl();
        private LabelControl totalLabel = new LabelControl();
        private PanelControl setPanel = new PanelControl();

        /// <summary>
        /// The constructor calls LorlaNorService to load formats, so the service must be usable
        /// before this control is created.
        /// </summary>
        public SelectPictureControl2()
        {
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(32, 32);
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.CheckBoxes = true;
            this.listView1.View = View.Details;
            this.listView1.SmallImageList = this.imageList;
            this.listView1.Columns.Add("照片", 200);
            this.listView1.Columns.Add("大小", 70);

            this.listView2.Dock = DockStyle.Right;
            this.listView2.Width = 340;
            this.listView2.View = View.Details;
            this.listView2.FullRowSelect = true;
            this.listView2.Columns.Add("订单照片", 150);
            this.listView2.Columns.Add("规格", 70);
            this.listView2.Columns.Add("数量", 45);
            this.listView2.Columns.Add("合计", 65);

            this.setPanel.Dock = DockStyle.Top;
            this.setPanel.Height = 72;
            // Each call sets the text, position and width and adds the control to setPanel. The
            // first row sits near y 10 and the second near y 40.
            addToPanel(new LabelControl(), "规格/材质", 10, 13, 60);
            addToPanel(this.formatComboBox, "", 75, 10, 130);
            addToPanel(new LabelControl(), "单价：", 215, 13, 40);
            addToPanel(this.priceLabel, "", 255, 13, 50);
            addToPanel(new LabelControl(), "数量", 310, 13, 30);
            addToPanel(this.countTextBox, "1", 345, 10, 50);
            // addToPanel returns the control, so the button's Click handler can be attached in the
            // same line.
            addToPanel(new SimpleButton(), "保存设定", 405, 8, 80).Click += new EventHandler(this.addButton_Click);
            addToPanel(new LabelControl(), "勾选照片，选好规格和数量后点“保存设定”加入订单", 10, 45, 300);
            addToPanel(this.totalLabel, "合计：0.00", 315, 45, 90);
            addToPanel(new SimpleButton(), "移除", 405, 40, 80).Click += new EventHandler(this.removeButton_Click);
            addToPanel(this.changeButton, "图片视图", 495, 40, 80).Click += new EventHandler(this.changeButton_Click);
            addToPanel(new SimpleButton(), "下一步", 585, 40, 80).Click += new EventHandler(this.nextButton_Click);
            this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatComboBox.DisplayMember = "FormatType";
            this.formatComboBox.SelectedIndexChanged += new EventHandler(this.formatComboBox_SelectedIndexChanged);

            this.Controls.Add(this.listView1);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.setPanel);
            this.Size = new Size(800, 500);

            // 默认大类的规格
            BigType bigType = LorlaNorService.getInstance().getBigTypeByName(LorlaNorConst.defaultBigType);
            // Only formats of the default big type are offered. getBigTypeByName must find it,
            // since BigTypeID is read with no null check.
            this.formatComboBox.Items.AddRange(LorlaNorService.getInstance().getFormatList(bigType.BigTypeID).ToArray());
            if (this.formatComboBox.Items.Count > 0)
            {
                this.formatComboBox.SelectedIndex = 0;
            }
        }

        private Control addToPanel(Control control, string text, int x, int y, int width)
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Width = width;
            this.setPanel.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 列出文件夹中的照片
        /// </summary>
        public void initListView1(DirectoryInfo folder)
        {
            // Only the folder list is replaced; the pictures already in the order stay, so opening
            // another folder adds to the same order.
            this.files = new List<FileInfo>();
            foreach (FileInfo file in folder.GetFiles())
            {
                // The extension is lower-cased first, so "PHOTO.JPG" matches ".jpg".
                if (Array.IndexOf(extensions, file.Extension.ToLower()) >= 0)
                {
                    this.files.Add(file);
                }
            }
            // Files are sorted by name, ignoring case, so the order does not depend on what
            // GetFiles returns.
            this.files.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            showFiles();
        }

        /// <summary>
        /// 切换视图后恢复文件夹照片、订单照片、规格和数量
        /// </summary>
        public void initByChangeView(Object list1, Object list2, Object formatObj, String count)
        {
            // These are the other view's own list objects, cast and not copied, so changes here
            // show up in that view too.
            this.files = (List<FileInfo>)list1;
            this.pictures = (List<Picture>)list2;
            this.formatComboBox.SelectedItem = formatObj;
            this.countTextBox.Text = count;
            showFiles();
            showPictures();
        }

        /// <summary>
        /// 订单发出后清空订单照片
        /// </summary>
        public void clearData()
        {
            // A new list is made rather than clearing the old one, so a list already handed out
            // through an event keeps its contents.
            this.pictures = new List<Picture>();
            showPictures();
        }

        /// <summary>
        /// 显示文件夹中的照片和缩略图，Bitmap 读不了的跳过
        /// </summary>
        private void showFiles()
        {
            // Images and items are cleared together, so image indexes start again from 0 and stay
            // matched to the rows.
            this.listView1.Items.Clear();
            this.imageList.Images.Clear();
            Size size = this.imageList.ImageSize;
            foreach (FileInfo file in this.files)
            {
                try
                {
                    Bitmap small = LorlaNorUtils.SmallPic(file.FullName, size.Width, size.Height);
                    Bitmap thumb = new Bitmap(size.Width, size.Height);
                    using (Graphics g = Graphics.FromImage(thumb))
                    {
                        // The small image is centred in a 32x32 tile; for example, a 32x20 result
                        // is drawn at (0, 6).
                        g.DrawImage(small, (size.Width - small.Width) / 2, (size.Height - small.Height) / 2, small.Width, small.Height);
                    }
                    small.Dispose();
                    this.imageList.Images.Add(thumb);
                }
                catch (Exception ex)
                {
                    // A file that cannot be read gets no row, so it can never be ticked.
                    continue;
                }
                // Count - 1 is the thumbnail added just above, which holds only because a failed
                // file skips both the image and the row.
                ListViewItem item = this.listView1.Items.Add(file.Name, this.imageList.Images.Count - 1);
                // Sizes are rounded up: 1 byte and 1024 bytes show as 1 KB, 1025 bytes as 2 KB,
                // and an empty file as 0 KB.
                item.SubItems.Add((file.Length + 1023) / 1024 + " KB");
                item.Tag = file;
            }
        }

        /// <summary>
        /// 显示订单中的照片和合计金额
        /// </summary>
        private void showPictures()
        {
            // The total is worked out again from every picture on each call, so adding and
            // removing never have to adjust it.
            float sum = 0;
            this.listView2.Items.Clear();
            foreach (Picture picture in this.pictures)
            {
                ListViewItem item = this.listView2.Items.Add(picture.FileName);
                item.SubItems.Add(picture.FormatType);
                item.SubItems.Add(picture.Number.ToString());
                item.SubItems.Add(picture.Total.ToString("0.00"));
                item.Tag = picture;
                sum += picture.Total;
            }
            this.totalLabel.Text = "合计：" + sum.ToString("0.00");
        }

        private void formatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Format format = (Format)this.formatComboBox.SelectedItem;
            // Nothing selected shows a blank price.
            this.priceLabel.Text = format == null ? "" : format.Price.ToString("0.00");
        }

        /// <summary>
        /// 保存设定：勾选的照片按所选规格和数量加入订单
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            Format format = (Format)this.formatComboBox.SelectedItem;
            int count;
            // The count is checked before the selection, so a bad count is reported even when
            // nothing is ticked.
            if (!int.TryParse(this.countTextBox.Text.Trim(), out count) || count <= 0)
            {
                MessageBox.Show("数量必须是大于0的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (format == null || this.listView1.CheckedItems.Count == 0)
            {
                MessageBox.Show("请勾选照片并选择规格！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Each ticked file gets a new Picture, and the same file may be added again with
            // another or the same format and count.
            foreach (ListViewItem item in this.listView1.CheckedItems)
            {
                FileInfo file = (FileInfo)item.Tag;
                Picture picture = new Picture();
                picture.PicPath = file.FullName;
                picture.FileName = file.Name;
                picture.PhoneSize = file.Length;
                picture.FormatID = format.FormatID;
                picture.FormatType = format.FormatType;
                // Inch gets the same text as FormatType.
                picture.Inch = format.FormatType;
                picture.Number = count;
                picture.Price = format.Price;
                // For example, price 1.5 and count 4 give a total of 6.
                picture.Total = format.Price * count;
                picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_NOUPLOAD;
                // The name is chosen before the picture is added, so it is compared only with
                // pictures already in the list, including those added earlier in this loop.
                picture.Remarks2 = uploadName(picture);
                picture.SendDate = DateTime.Now;
                this.pictures.Add(picture);
            }
            // Every row is unticked after adding, so a second click does not add the same files
            // again by accident.
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = false;
            }
            showPictures();
        }

        /// <summary>
        /// 照片在 FTP 上的文件名，在同一上传文件夹（规格 x 数量）中不重名
        /// </summary>
        private string uploadName(Picture picture)
        {
            // Pictures with the same FormatType and Number share one upload folder, and names are
            // compared ignoring case. Adding a.jpg three times with the same format and count
            // gives "a.jpg", "a(1).jpg" and "a(2).jpg". With a different count, the name stays
            // "a.jpg".
            string name = picture.FileName;
            int i = 0;
            while (this.pictures.Exists(p => p.FormatType == picture.FormatType && p.Number == picture.Number
                && String.Equals(p.Remarks2, name, StringComparison.OrdinalIgnoreCase)))
            {
                i++;
                name = Path.GetFileNameWithoutExtension(picture.FileName) + "(" + i + ")" + Path.GetExtension(picture.FileName);
            }
            return name;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Each selected row removes the Picture in its Tag. The other pictures keep their
            // upload names, so those names stay unique.
            foreach (ListViewItem item in this.listView2.SelectedItems)
            {
                this.pictures.Remove((Picture)item.Tag);
            }
            showPictures();
        }

        private void changeButton_Click(object sender, EventArgs e)
        {
            // The lists are passed by reference, together with the chosen format item and the raw
            // count text, which is not checked here.
            changeView(new ChangeViewArgs(this.files, this.pictures, this.formatComboBox.SelectedItem, this.countTextBox.Text));
        }

        /// <summary>
        /// 切换视图（图片视图中改为发出 ChangeToList）
        /// </summary>
        protected virtual void changeView(ChangeViewArgs e)
        {
            if (ChangeToPic != null)
            {
                ChangeToPic(this, e);
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // The event is raised only when at least one picture is in the order.
            if (this.pictures.Count == 0)
            {
                MessageBox.Show("请先选择要冲印的照片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CheckAddress != null)
            {
                CheckAddress(this, new SelectPictureEventArgs(this.pictures));
            }
        }
    }
}
