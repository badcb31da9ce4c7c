/*
 * Holds one province's id, name, code and sort order, all set by the constructor and changeable
 * later, plus a list of its cities that is attached separately; the class is internal, so only
 * this assembly can use it.
 */
using System;
using System.Collections.Generic;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 省份
    /// </summary>
    class Province
    {
        private int id;
        private string shengname;
        private string shengNo;
        private int shengorder;
        /// <summary>
        /// Null until Citys is assigned, since the constructor never creates it; check before
        /// iterating.
        /// </summary>
        private List<City> citys;

        public Province(int id, string shengname, string shengNo, int shengorder)
        {
            this.id = id;
            this.shengname = shengname;
            this.shengNo = shengNo;
            this.shengorder = shengorder;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Shengname
        {
            get { return shengname; }
            set { shengname = value; }
        }

        public string ShengNo
        {
            get { return shengNo; }
            set { shengNo = value; }
        }

        public int Shengorder
        {
            get { return shengorder; }
            set { shengorder = value; }
        }

        public List<City> Citys
        {
            get { return citys; }
            set { citys = value; }
        }
    }
}
