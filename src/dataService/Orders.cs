/*
 * Models one print order: plain fields for customer, delivery and fees, plus a list of Picture
 * items owned by the order. Photos are added through addPicture, and the list is exposed without a
 * setter but is still mutable in place. getWeight and getUploadWeight share sumWeight, which
 * multiplies each picture's format weight, fetched from the LorlaNorService singleton, by the
 * picture's Number. The upload variant counts only pictures whose Remarks1 equals the success
 * constant.
 */
using System;
using System.Collections.Generic;
using LorlaNor.utils;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 订单
    /// </summary>
    public class Orders
    {
        private string orderID;
        private string orderGUID;
        private string orderNum;
        private string orderState;
        private DateTime orderDate;
        private DateTime completeDate;
        private string userID;
        private string customerName;
        private string deliverAddress;
        private string postCode;
        private string postModel;
        private string clippingModel;
        private string contactPhone;
        private string email;
        private string customerRemark;
        private int photoNumber;
        private int negativeNumber;
        private float photoTotalSum;
        private float servicesFees;
        private float postFees;
        private float productFees;
        /// <summary>
        /// Stored as given; nothing in this class computes it from the other fee fields, so whoever
        /// sets the fees must keep it in step.
        /// </summary>
        private float orderTotalFees;
        //省份名称
        private string bakUse1;
        //加急名称
        private string bakUse2;
        private string bakUse3;
        private string bakUse4;
        private string bakUse5;
        private string filter;
        /// <summary>
        /// Created here, so Pictures is never null even on a new order, and with no setter the same
        /// list lasts for the order's lifetime.
        /// </summary>
        private List<Picture> pictures = new List<Picture>();

        /// <summary>
        /// Leaves every field at its default until set through a property: null strings, zero
        /// numbers and DateTime.MinValue for both dates.
        /// </summary>
        public Orders()
        {
        }

        public string OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }

        public string OrderGUID
        {
            get { return orderGUID; }
            set { orderGUID = value; }
        }

        public string OrderNum
        {
            get { return orderNum; }
            set { orderNum = value; }
        }

        public string OrderState
        {
            get { return orderState; }
            set { orderState = value; }
        }

        public DateTime OrderDate
        {
            get { return orderDate; }
            set { orderDate = value; }
        }

        public DateTime CompleteDate
        {
            get { return completeDate; }
            set { completeDate = value; }
        }

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public string DeliverAddress
        {
            get { return deliverAddress; }
            set { deliverAddress = value; }
        }

        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        public string PostModel
        {
            get { return postModel; }
            set { postModel = value; }
        }

        public string ClippingModel
        {
            get { return clippingModel; }
            set { clippingModel = value; }
        }

        public string ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string CustomerRemark
        {
            get { return customerRemark; }
            set { customerRemark = value; }
        }

        public int PhotoNumber
        {
            get { return photoNumber; }
            set { photoNumber = value; }
        }

        public int NegativeNumber
        {
            get { return negativeNumber; }
            set { negativeNumber = value; }
        }

        public float PhotoTotalSum
        {
            get { return photoTotalSum; }
            set { photoTotalSum = value; }
        }

        public float ServicesFees
        {
            get { return servicesFees; }
            set { servicesFees = value; }
        }

        public float PostFees
        {
            get { return postFees; }
            set { postFees = value; }
        }

        public float ProductFees
        {
            get { return productFees; }
            set { productFees = value; }
        }

        public float OrderTotalFees
        {
            get { return orderTotalFees; }
            set { orderTotalFees = value; }
        }

        public string BakUse1
        {
            get { return bakUse1; }
            set { bakUse1 = value; }
        }

        public string BakUse2
        {
            get { return bakUse2; }
            set { bakUse2 = value; }
        }

        public string BakUse3
        {
            get { return bakUse3; }
            set { bakUse3 = value; }
        }

        public string BakUse4
        {
            get { return bakUse4; }
            set { bakUse4 = value; }
        }

        public string BakUse5
        {
            get { return bakUse5; }
            set { bakUse5 = value; }
        }

        public string Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so adding or removing through it changes the order
        /// just as addPicture does.
        /// </summary>
        public List<Picture> Pictures
        {
            get { return pictures; }
        }

        /// <summary>
        /// There is no duplicate check, so adding the same Picture twice counts its weight twice.
        /// </summary>
        public void addPicture(Picture picture)
        {
            pictures.Add(picture);
        }

        /// <summary>
        /// 订单全部照片的重量
        /// </summary>
        public float getWeight()
        {
            // Counts pictures in every upload state.
            return sumWeight(false);
        }

        /// <summary>
        /// 已上传照片的重量
        /// </summary>
        public float getUploadWeight()
        {
            // Differs from getWeight only by skipping pictures not marked as uploaded, so with
            // non-negative weights it is never larger than getWeight.
            return sumWeight(true);
        }

        /// <summary>
        /// Calls the service once for each counted picture, and any exception from that call
        /// propagates out and stops the sum.
        /// </summary>
        private float sumWeight(bool onlyUploaded)
        {
            float weight = 0;
            foreach (Picture picture in pictures)
            {
                // In upload mode, a picture counts only when Remarks1 equals the success constant;
                // every other state is skipped.
                if (onlyUploaded && picture.Remarks1 != LorlaNorConst.UPLOAD_STATE_SUCCESS)
                {
                    continue;
                }
                //没有重量记录的格式按0计
                Weight w = LorlaNorService.getInstance().getWeight(picture.FormatID);
                if (w != null)
                {
                    // Example: a format with WeightPrice 0.5 and Number 4 adds 2.0, and a second
                    // picture with WeightPrice 1.2 and Number 1 brings the total to 3.2.
                    weight += w.WeightPrice * picture.Number;
                }
            }
            // An order with no pictures, or with none that qualify, returns 0.
            return weight;
        }
    }
}
