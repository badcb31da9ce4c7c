/*
 * Holds one freight option as a mutable record of an ID, a display name and a remark, all set by
 * the constructor and changeable through the properties.
 */
using System;

namespace LorlaNor.dataService
{
    class FreighType
    {
        private int freightID;

        private string freightName;

        private string remark;

        /// <summary>
        /// Values are stored as given; a null name simply never matches in
        /// LorlaNorService.getFreightTypeByName.
        /// </summary>
        public FreighType(int freightID, String freightName, String remark)
        {
            this.freightID = freightID;
            this.freightName = freightName;
            this.remark = remark;
        }


        public int FreightID
        {
            get { return this.freightID; }
            set { freightID = value; }
        }

        public string FreightName
        {
            get { return this.freightName; }
            set { freightName = value; }
        }

        public string Remark
        {
            get { return this.remark; }
            set { remark = value; }
        }

    }
}
