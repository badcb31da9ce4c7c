/*
 * Holds one product category from the data service: a string ID, a name, a remark, a spare field
 * and the flag iskuan. The constructor sets all five, and each stays writable through its
 * property.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 产品大类
    /// </summary>
    class BigType
    {
        private string bigTypeID;
        private string bigTypeName;
        private string remark;
        private string bakField;
        private bool iskuan;

        public BigType(string bigTypeID, string bigType, string remark, string bakField, bool iskuan)
        {
            this.bigTypeID = bigTypeID;
            this.bigTypeName = bigType;
            this.remark = remark;
            this.bakField = bakField;
            this.iskuan = iskuan;
        }

        public string BigTypeID
        {
            get { return bigTypeID; }
            set { bigTypeID = value; }
        }

        /// <summary>
        /// The property is named bigType but reads and writes the bigTypeName field, matching the
        /// constructor parameter of the same name.
        /// </summary>
        public string bigType
        {
            get { return bigTypeName; }
            set { bigTypeName = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string BakField
        {
            get { return bakField; }
            set { bakField = value; }
        }

        public bool Iskuan
        {
            get { return iskuan; }
            set { iskuan = value; }
        }
    }
}
