/*
 * Large-thumbnail variant of SelectPictureControl2. The constructor switches the inherited list
 * view to 100×100 large icons and relabels the toggle button, and changeView passes the
 * view-switch request to subscribers of ChangeToList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorlaNor.controls
{
    /// <summary>
    /// 选择照片界面（图片视图）：与列表视图相同，只是照片显示为大缩略图
    /// </summary>
    public class SelectPictureControl : SelectPictureControl2
    {
        public delegate void ChangeToListHandler(Object sender, ChangeViewArgs e);
        public event ChangeToListHandler ChangeToList;

        public SelectPictureControl()
        {
            this.imageList.ImageSize = new Size(100, 100);
            this.listView1.View = View.LargeIcon;
            this.listView1.LargeImageList = this.imageList;
            this.changeButton.Text = "列表视图";
        }

        /// <summary>
        /// With no subscriber, the request is dropped and the view stays as it is.
        /// </summary>
        protected override void changeView(ChangeViewArgs e)
        {
            if (ChangeToList != null)
            {
                ChangeToList(this, e);
            }
        }
    }
}
