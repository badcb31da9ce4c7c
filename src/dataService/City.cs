/*
 * Holds one city record, with a numeric ID and the values Shiname, ShiNo, Shiorder and Shengid.
 * The constructor sets all of them, and each stays writable afterwards.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 城市
    /// </summary>
    class City
    {
        private int id;
        private string shiname;
        private string shiNo;
        private int shiorder;
        private int shengid;

        /// <summary>
        /// Parameters map to fields in the same order; shiorder and shengid are both int, so
        /// passing them swapped still compiles.
        /// </summary>
        public City(int id, string shiname, string shiNo, int shiorder, int shengid)
        {
            this.id = id;
            this.shiname = shiname;
            this.shiNo = shiNo;
            this.shiorder = shiorder;
            this.shengid = shengid;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Shiname
        {
            get { return shiname; }
            set { shiname = value; }
        }

        public string ShiNo
        {
            get { return shiNo; }
            set { shiNo = value; }
        }

        public int Shiorder
        {
            get { return shiorder; }
            set { shiorder = value; }
        }

        public int Shengid
        {
            get { return shengid; }
            set { shengid = value; }
        }
    }
}
