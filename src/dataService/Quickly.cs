/*
 * Holds one rush option: an ID, a name, a price value and a remark, set in the constructor with no
 * checks.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 加急方式及系数
    /// </summary>
    class Quickly
    {
        private int quicklyID;
        private string quicklyName;
        private float quicklyPrice;
        private string remark;

        public Quickly(int quicklyID, string quicklyName, float quicklyPrice, string remark)
        {
            this.quicklyID = quicklyID;
            this.quicklyName = quicklyName;
            this.quicklyPrice = quicklyPrice;
            this.remark = remark;
        }

        public int QuicklyID
        {
            get { return quicklyID; }
            set { quicklyID = value; }
        }

        /// <summary>
        /// The order screen shows this name in its rush list and stores it in the order's BakUse2.
        /// </summary>
        public string QuicklyName
        {
            get { return quicklyName; }
            set { quicklyName = value; }
        }

        public float QuicklyPrice
        {
            get { return quicklyPrice; }
            set { quicklyPrice = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
