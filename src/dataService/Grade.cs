/*
 * Holds one customer level: an int row ID, a string grade code and name, two float discounts
 * (Discount and BuyDiscount) and two spare remarks. The constructor sets all seven, and each stays
 * writable later.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 客户等级及折扣
    /// </summary>
    class Grade
    {
        private int id;
        /// <summary>
        /// Separate from id: the grade code is a string, while id is an int.
        /// </summary>
        private string customerGradeID;
        private string customerGradeName;
        /// <summary>
        /// Only stored here; how the value is applied to a price is up to the code that reads it.
        /// </summary>
        private float discount;
        private float buyDiscount;
        private string remark1;
        private string remark2;

        /// <summary>
        /// The two discounts are adjacent floats and the two remarks adjacent strings, so swapped
        /// arguments compile; discount comes before buyDiscount.
        /// </summary>
        public Grade(int id, string customerGradeID, string customerGradeName, float discount, float buyDiscount, string remark1, string remark2)
        {
            this.id = id;
            this.customerGradeID = customerGradeID;
            this.customerGradeName = customerGradeName;
            this.discount = discount;
            this.buyDiscount = buyDiscount;
            this.remark1 = remark1;
            this.remark2 = remark2;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string CustomerGradeID
        {
            get { return customerGradeID; }
            set { customerGradeID = value; }
        }

        public string CustomerGradeName
        {
            get { return customerGradeName; }
            set { customerGradeName = value; }
        }

        public float Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        public float BuyDiscount
        {
            get { return buyDiscount; }
            set { buyDiscount = value; }
        }

        public string Remark1
        {
            get { return remark1; }
            set { remark1 = value; }
        }

        public string Remark2
        {
            get { return remark2; }
            set { remark2 = value; }
        }
    }
}
