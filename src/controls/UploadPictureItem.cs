using System;
using DevExpress.XtraEditors;
using LorlaNor.dataService;
using System.Drawing;

namespace LorlaNor.controls
{
    public class UploadPictureItem
    {
        Picture pricture = null;
        private String speed = "0";
        private int uploadSize = 0;
        private long uploadSizePercent = 0;
        private bool isStart = false;
        ProgressBarControl progress = null;
        
        public Picture Picture
        {
            get { return pricture; }
            set { this.pricture = value; }
        }

        public String Speed
        {
            get { return speed; }
            set { this.speed = value; }
        }

        public int UploadSize
        {
            get { return uploadSize; }
            set { 
                this.uploadSize = value;
                this.UploadSizePercent =(long) Math.Ceiling(float.Parse(uploadSize+"") / float.Parse(pricture.PhoneSize + "")*100);
            }
        }

        public long UploadSizePercent
        {
            get { return uploadSizePercent; }
            set { this.uploadSizePercent = value; }
        }

        public bool IsStart
        {
            get { return isStart; }
            set { this.isStart = value; }
        }

        public Bitmap ImageObj
        {
            get { return pricture.ImageObj; }
        }

        public long Size
         {
	         get{return pricture.PhoneSize;}
	    }

        public ProgressBarControl Progress
        {
            get { return progress; }
            set { this.progress = value; }
        }

        public void initProgress()
        {
            progress = new ProgressBarControl();
            progress.Properties.Maximum = 100;
            progress.Properties.Minimum = 1;
            progress.Properties.BeginInit();
        }

        public String PhoneID
        {
            get { return pricture.PhoneID; }
        }

        public long PhoneSize
        {
            get { return pricture.PhoneSize; }
        }

        public String FormatType
        {
            get { return pricture.FormatType; }
        }

        public String Inch
        {
            get { return pricture.Inch; }
        }

        public int Number
        {
            get { return pricture.Number; }
        }

        public float Price
        {
            get { return pricture.Price; }
        }

        public String FileName
        {
            get { return pricture.FileName; }
        }

        public float Total
        {
            get { return pricture.Total; }
        }

        public String Remarks0
        {
            get { return pricture.Remarks0; }
        }

        public String Remarks1
        {
            get { return pricture.Remarks1; }
        }

        public String Remarks2
        {
            get { return pricture.Remarks2; }
        }
        public String Remarks3
        {
            get { return pricture.Remarks3; }
        }

        public int FormatID
        {
            get { return pricture.FormatID; }
        }
        
        public String PicPath
        {
            get { return pricture.PicPath; }
        }

        public String getUploadDir()
        {
            return pricture.FormatType +" x "+ pricture.Number;
        }
    }
}
