/*
 * Holds one photo format record: an integer ID, type text, remarks, Number, a float Price and
 * Imgcount. The constructor sets all of them, and each stays writable later.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 照片格式（尺寸）及价格
    /// </summary>
    class Format
    {
        private int formatID;
        private string formatType;
        private string remarks;
        private int number;
        /// <summary>
        /// A float like the other money fields in this data layer, so totals built from it are
        /// float too.
        /// </summary>
        private float price;
        private int imgcount;

        /// <summary>
        /// Argument order is formatID, formatType, remarks, number, price, imgcount; number and
        /// imgcount are both int, so swapping them compiles unnoticed.
        /// </summary>
        public Format(int formatID, string formatType, string remarks, int number, float price, int imgcount)
        {
            this.formatID = formatID;
            this.formatType = formatType;
            this.remarks = remarks;
            this.number = number;
            this.price = price;
            this.imgcount = imgcount;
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

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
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

        public int Imgcount
        {
            get { return imgcount; }
            set { imgcount = value; }
        }
    }
}
