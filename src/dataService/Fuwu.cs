/*
 * Holds one service-fee row as two plain properties: Haha and the rate. Values are set and read
 * with no checks.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 服务费设置（New_Fuwu表）
    /// </summary>
    class Fuwu
    {
        private int haha;
        //服务费率
        private float rate;

        public Fuwu()
        {
        }

        public int Haha
        {
            get { return haha; }
            set { haha = value; }
        }

        public float Rate
        {
            get { return rate; }
            set { rate = value; }
        }
    }
}
