/*
 * Compile-time constants shared across the program: page paths joined to the site address, the
 * default product type, a news category id, and the display strings and codes for upload and order
 * states.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// 常量
    /// </summary>
    static class LorlaNorConst
    {
        //网站页面（WEB_URL下的路径）
        public const string loginURL = "/Login.aspx";
        public const string enterpriseURL = "/Index.aspx";
        public const string orderManagerURL = "/Order/OrderList.aspx";
        public const string rechargeURL = "/Pay/Recharge.aspx";
        public const string updateInfo = "/User/UserInfo.aspx";
        public const string updatePassword = "/User/UpdatePassword.aspx";

        //默认产品大类
        public const string defaultBigType = "数码冲印";

        //消息中心的文章类别
        public const int NEWS_CLASSID = 1;

        //照片上传状态
        public const string UPLOAD_STATE_SUCCESS = "上传成功";
        public const string UPLOAD_STATE_NOUPLOAD = "未上传";
        public const string UPLOAD_STATE_STARTING = "正在上传";
        public const string UPLOAD_STATE_CHECK = "正在验证";
        public const string UPLOAD_STATE_FILE_NOT_FOUND = "文件不存在";

        //上传操作状态
        public const int UPLOAD_OPERATE_START = 0;
        public const int UPLOAD_OPERATE_PAUSE = 1;
        public const int UPLOAD_OPERATE_STOP = 2;

        //订单状态
        public const string ORDER_STATE_STARTING = "未完成";
        public const string ORDER_STATE_SUCCESS = "已提交";
        public const string ORDER_STATE_CANCLE = "已取消";
    }
}
