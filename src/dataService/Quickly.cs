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
        private float qucikelyPrice;
        private string remark;

        public Quickly(int quicklyID, string quicklyName, float qucikelyPrice, string remark)
        {
            this.quicklyID = quicklyID;
            this.quicklyName = quicklyName;
            this.qucikelyPrice = qucikelyPrice;
            this.remark = remark;
        }

        public int QuicklyID
        {
            get { return quicklyID; }
            set { quicklyID = value; }
        }

        public string QuicklyName
        {
            get { return quicklyName; }
            set { quicklyName = value; }
        }

        public float QucikelyPrice
        {
            get { return qucikelyPrice; }
            set { qucikelyPrice = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
