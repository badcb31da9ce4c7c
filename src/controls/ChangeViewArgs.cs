/*
 * Carries the state passed on when the photo selection switches views: folder photos, order
 * photos, the chosen format and a count. The fields are untyped, so the receiver must cast them
 * back.
 */
using System;

namespace LorlaNor.controls
{
    /// <summary>
    /// 切换照片视图的事件参数：list1 文件夹中的照片，list2 订单中的照片，formatObj 所选规格，count 数量
    /// </summary>
    public class ChangeViewArgs : EventArgs
    {
        public Object list1;
        public Object list2;
        public Object formatObj;
        public String count;
        public ChangeViewArgs(Object list1, Object list2, Object formatObj, String count)
        {
            this.list1 = list1;
            this.list2 = list2;
            this.formatObj = formatObj;
            this.count = count;
        }
    }
}
