/*
 * Holds one freight rate: a province ID, FreightPrice, RemarkPrice, the text Remark and the IDs
 * freightID and indeiID. The constructor sets all of them, and each stays writable later.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 运费（按省份和运送方式）
    /// </summary>
    class Freigh
    {
        private int provinceID;
        private float freightPrice;
        //续重单价
        private float remarkPrice;
        //首重（重量界限）
        private string remark;
        private int freightID;
        private int indeiID;

        /// <summary>
        /// Several parameters share a type (four int or float), so arguments must follow the order
        /// provinceID, freightPrice, remarkPrice, remark, freightID, indeiID or values swap
        /// silently.
        /// </summary>
        public Freigh(int provinceID, float freightPrice, float remarkPrice, string remark, int freightID, int indeiID)
        {
            this.provinceID = provinceID;
            this.freightPrice = freightPrice;
            this.remarkPrice = remarkPrice;
            this.remark = remark;
            this.freightID = freightID;
            this.indeiID = indeiID;
        }

        public int ProvinceID
        {
            get { return provinceID; }
            set { provinceID = value; }
        }

        public float FreightPrice
        {
            get { return freightPrice; }
            set { freightPrice = value; }
        }

        public float RemarkPrice
        {
            get { return remarkPrice; }
            set { remarkPrice = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public int FreightID
        {
            get { return freightID; }
            set { freightID = value; }
        }

        public int IndeiID
        {
            get { return indeiID; }
            set { indeiID = value; }
        }
    }
}
