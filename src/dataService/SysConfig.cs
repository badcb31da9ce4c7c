/*
 * Carries the FTP server's address and the account name and password passed to the constructor,
 * each replaceable later through its property; nothing here validates or connects.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 系统配置（FTP服务器及帐号）
    /// </summary>
    class SysConfig
    {
        private string hostip;
        private string hostusername;
        /// <summary>
        /// Kept and returned as plain text.
        /// </summary>
        private string hostpassword;

        public SysConfig(string hostip, string hostusername, string hostpassword)
        {
            this.hostip = hostip;
            this.hostusername = hostusername;
            this.hostpassword = hostpassword;
        }

        public string Hostip
        {
            get { return hostip; }
            set { hostip = value; }
        }

        public string Hostusername
        {
            get { return hostusername; }
            set { hostusername = value; }
        }

        public string Hostpassword
        {
            get { return hostpassword; }
            set { hostpassword = value; }
        }
    }
}
