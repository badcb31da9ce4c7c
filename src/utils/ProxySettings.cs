/*
 * Holds two parallel groups of proxy settings, one for HTTP and one for FTP, each with an on flag,
 * host, port, user name and password. The properties only store values: nothing here validates a
 * port, resolves a host or ties the flag to the address, so setting HttpIp leaves IshttpProxy
 * false until it is set too.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// 代理设置（http与ftp）
    /// </summary>
    class ProxySettings
    {
        private bool ishttpProxy;
        private string httpIp;
        /// <summary>
        /// 0 until set, which is not a usable port.
        /// </summary>
        private int httpPort;
        private string httpUser;
        /// <summary>
        /// Passwords here are kept as plain strings.
        /// </summary>
        private string httpPassword;
        private bool isftpProxy;
        private string ftpIp;
        private int ftpPort;
        private string ftpUser;
        private string ftpPassword;

        public bool IshttpProxy
        {
            get { return ishttpProxy; }
            set { ishttpProxy = value; }
        }

        public string HttpIp
        {
            get { return httpIp; }
            set { httpIp = value; }
        }

        public int HttpPort
        {
            get { return httpPort; }
            set { httpPort = value; }
        }

        public string HttpUser
        {
            get { return httpUser; }
            set { httpUser = value; }
        }

        public string HttpPassword
        {
            get { return httpPassword; }
            set { httpPassword = value; }
        }

        public bool IsftpProxy
        {
            get { return isftpProxy; }
            set { isftpProxy = value; }
        }

        public string FtpIp
        {
            get { return ftpIp; }
            set { ftpIp = value; }
        }

        public int FtpPort
        {
            get { return ftpPort; }
            set { ftpPort = value; }
        }

        public string FtpUser
        {
            get { return ftpUser; }
            set { ftpUser = value; }
        }

        public string FtpPassword
        {
            get { return ftpPassword; }
            set { ftpPassword = value; }
        }
    }
}
