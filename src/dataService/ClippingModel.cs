/*
 * Pairs a clipping-mode ID with its display name. Orders stores its chosen mode only as a string
 * in its own ClippingModel property, not as this type.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 裁剪方式
    /// </summary>
    class ClippingModel
    {
        private int clippingModelID;
        private string clippingModelName;

        public ClippingModel(int clippingModelID, string clippingModelName)
        {
            this.clippingModelID = clippingModelID;
            this.clippingModelName = clippingModelName;
        }

        public int ClippingModelID
        {
            get { return clippingModelID; }
            set { clippingModelID = value; }
        }

        public string ClippingModelName
        {
            get { return clippingModelName; }
            set { clippingModelName = value; }
        }
    }
}
