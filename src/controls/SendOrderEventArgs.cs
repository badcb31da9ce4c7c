/*
 * Carries an order, untyped, to the handler that submits it; receivers cast it back.
 */
using System;

namespace LorlaNor.controls
{
    /// <summary>
    /// 提交订单事件参数（order 为带照片的订单）
    /// </summary>
    public class SendOrderEventArgs : EventArgs
    {
        public Object order;
        public SendOrderEventArgs(Object sorder)
        {
            order = sorder;
        }
    }
}
