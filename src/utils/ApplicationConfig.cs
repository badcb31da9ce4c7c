/*
 * Plain public fields with no logic; until something assigns them, strings are null, upLoadThread
 * is 0 and height is false.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// App.config中的设置
    /// </summary>
    class ApplicationConfig
    {
        public string WEB_URL;
        public string dataConnectURL;
        public string ftpserverip;
        public string ftpserverport;
        public string servername;
        public string serverwpwd;
        //上传线程数
        public int upLoadThread;
        public bool height;
    }
}
