/*
 * Holds one photo of an order as plain settable properties: its file and path, print format and
 * size, copy count and prices, the owning order's id, send date, free remark fields and a
 * thumbnail bitmap. Only resetImageObj does any work, rebuilding ImageObj from the current PicPath
 * through LorlaNorUtils.SmallPic with the arguments 150 and 100. Nothing here checks values or
 * keeps fields consistent with each other, so callers own every such rule.
 */
using System;
using System.Drawing;
using LorlaNor.utils;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 订单中的照片
    /// </summary>
    public class Picture
    {
        private string phoneID;
        private long phoneSize;
        private int formatID;
        private string formatType;
        private string inch;
        private int number;
        /// <summary>
        /// Float, like Total, so a price such as 0.1 is not stored exactly and sums can drift
        /// slightly.
        /// </summary>
        private float price;
        /// <summary>
        /// Stored as set: nothing here computes it from Price and Number, so code that changes
        /// either must update Total too, e.g. Price 1.5 and Number 4 need Total 6.
        /// </summary>
        private float total;
        private string fileName;
        private string picPath;
        private string orderGUID;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime sendDate;
        private string remarks0;
        //上传状态
        private string remarks1;
        //FTP上的文件名
        private string remarks2;
        private string remarks3;
        //缩略图
        private Bitmap imageObj;

        public Picture()
        {
        }

        public string PhoneID
        {
            get { return phoneID; }
            set { phoneID = value; }
        }

        public long PhoneSize
        {
            get { return phoneSize; }
            set { phoneSize = value; }
        }

        public int FormatID
        {
            get { return formatID; }
            set { formatID = value; }
        }

        public string FormatType
        {
            get { return formatType; }
            set { formatType = value; }
        }

        public string Inch
        {
            get { return inch; }
            set { inch = value; }
        }

        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public float Price
        {
            get { return price; }
            set { price = value; }
        }

        public float Total
        {
            get { return total; }
            set { total = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string PicPath
        {
            get { return picPath; }
            set { picPath = value; }
        }

        public string OrderGUID
        {
            get { return orderGUID; }
            set { orderGUID = value; }
        }

        public DateTime SendDate
        {
            get { return sendDate; }
            set { sendDate = value; }
        }

        public string Remarks0
        {
            get { return remarks0; }
            set { remarks0 = value; }
        }

        public string Remarks1
        {
            get { return remarks1; }
            set { remarks1 = value; }
        }

        public string Remarks2
        {
            get { return remarks2; }
            set { remarks2 = value; }
        }

        public string Remarks3
        {
            get { return remarks3; }
            set { remarks3 = value; }
        }

        public Bitmap ImageObj
        {
            get { return imageObj; }
            set { imageObj = value; }
        }

        /// <summary>
        /// 重新生成缩略图，文件不存在时为空
        /// </summary>
        public void resetImageObj()
        {
            // Reads picPath at call time, so set PicPath first; the previous ImageObj reference is
            // simply replaced by the new result.
            imageObj = LorlaNorUtils.SmallPic(picPath, 150, 100);
        }
    }
}
