/*
 * Holds one weight record as a plain mutable value: a format ID, a weight ID, a float price and a
 * remark, each read and written through a property with no checks.
 */
using System;

namespace LorlaNor.dataService
{
    class Weight
    {
        private int formateID;
        private int weightID;
        private float weightPrice;
        private String remark;

        /// <summary>
        /// Copies the four arguments into the fields unchanged; a null remark is stored as it is.
        /// </summary>
        public Weight(int formateID, int weightID, float weightPrice, string remark)
        {
            this.formateID = formateID;
            this.weightID = weightID;
            this.weightPrice = weightPrice;
            this.remark = remark;
        }

        public int FormateID
        {
            get { return formateID; }
            set { formateID = value; }
        }

        public int WeightID
        {
            get { return weightID; }
            set { weightID = value; }
        }

        public float WeightPrice
        {
            get { return weightPrice; }
            set { weightPrice = value; }
        }


        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
