using System;

namespace IBLLDesignExample.Model
{
    /// <summary>
    /// 服务费设置（New_Fuwu表）
    /// </summary>
    class Fuwu
    {
        private int haha;
        //服务费率
        private float hehe;

        public Fuwu()
        {
        }

        public int Haha
        {
            get { return haha; }
            set { haha = value; }
        }

        public float Hehe
        {
            get { return hehe; }
            set { hehe = value; }
        }
    }
}
