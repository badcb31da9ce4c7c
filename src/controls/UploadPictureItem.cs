/*
 * Pairs a Picture record with upload progress state and an optional DevExpress progress bar, so
 * that one object can hold both a picture's details and how far its upload has got. The picture's
 * fields are exposed as read-only pass-through properties. The progress values are plain settable
 * fields. Picture must be assigned before any pass-through getter, getUploadDir or the UploadSize
 * setter is used, or the access to the null picture throws NullReferenceException.
 */
using System;
using DevExpress.XtraEditors;
using LorlaNor.dataService;
using System.Drawing;

namespace LorlaNor.controls
{
    public class UploadPictureItem
    {
        Picture picture = null;
        /// <summary>
        /// Kept as text and not as a number. It starts at "0" before any upload begins.
        /// </summary>
        private String speed = "0";
        private int uploadSize = 0;
        private long uploadSizePercent = 0;
        private bool isStart = false;
        ProgressBarControl progress = null;
        
        public Picture Picture
        {
            get { return picture; }
            set { this.picture = value; }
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
                // Float division keeps the fraction, and Ceiling rounds any partial percent up.
                // For example, 250 of 1000 gives 25, and 1 of 1000 gives 0.1, which becomes 1.
                // This overwrites any value set directly through UploadSizePercent.
                this.UploadSizePercent =(long) Math.Ceiling((float)uploadSize / picture.PhoneSize*100);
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
            get { return picture.ImageObj; }
        }

        public long Size
         {
	         get{return picture.PhoneSize;}
	    }

        public ProgressBarControl Progress
        {
            get { return progress; }
            set { this.progress = value; }
        }

        public void initProgress()
        {
            // Builds a new bar every call and replaces any earlier one. Its range is 1 to 100, to
            // match UploadSizePercent.
            progress = new ProgressBarControl();
            progress.Properties.Maximum = 100;
            progress.Properties.Minimum = 1;
            progress.Properties.BeginInit();
        }

        public String PhoneID
        {
            get { return picture.PhoneID; }
        }

        public long PhoneSize
        {
            get { return picture.PhoneSize; }
        }

        public String FormatType
        {
            get { return picture.FormatType; }
        }

        public String Inch
        {
            get { return picture.Inch; }
        }

        public int Number
        {
            get { return picture.Number; }
        }

        public float Price
        {
            get { return picture.Price; }
        }

        public String FileName
        {
            get { return picture.FileName; }
        }

        public float Total
        {
            get { return picture.Total; }
        }

        public String Remarks0
        {
            get { return picture.Remarks0; }
        }

        public String Remarks1
        {
            get { return picture.Remarks1; }
        }

        public String Remarks2
        {
            get { return picture.Remarks2; }
        }
        public String Remarks3
        {
            get { return picture.Remarks3; }
        }

        public int FormatID
        {
            get { return picture.FormatID; }
        }
        
        public String PicPath
        {
            get { return picture.PicPath; }
        }

        public String getUploadDir()
        {
            // Joins FormatType and Number with " x " between them. For example, "A4" and 3 give
            // "A4 x 3".
            return picture.FormatType +" x "+ picture.Number;
        }
    }
}
