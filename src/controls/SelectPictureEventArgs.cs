/*
 * Carries the chosen photos from the photo step to the address step; the field is untyped, so
 * receivers cast it back.
 */
using System;

namespace LorlaNor.controls
{
    /// <summary>
    /// 选好照片转到填写收货地址的事件参数（pictures 为 List&lt;Picture&gt;）
    /// </summary>
    public class SelectPictureEventArgs : EventArgs
    {
        public Object pictures;
        public SelectPictureEventArgs(Object spictures)
        {
            pictures = spictures;
        }
    }
}
