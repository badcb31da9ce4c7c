/*
 * Reads the current user's Internet Explorer proxy settings from the registry. GetIEProxyInfo
 * records whether ProxyEnable is 1 and splits ProxyServer into a per-protocol map; the indexer
 * turns an entry into an IPEndPoint. A missing key or value leaves the proxy disabled and the map
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Win32;

namespace LorlaNor.utils
{
    /// <summary>
    /// IE的代理设置（注册表 HKCU\Software\Microsoft\Windows\CurrentVersion\Internet Settings）
    /// </summary>
    class IEProxyInfo
    {
        private bool enabled;
        //协议 -> 代理服务器，""为全部协议共用
        private Dictionary<string, string> servers = new Dictionary<string, string>();

        public static IEProxyInfo GetIEProxyInfo()
        {
            IEProxyInfo info = new IEProxyInfo();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings");
            if (key == null)
            {
                return info;
            }
            using (key)
            {
                object enable = key.GetValue("ProxyEnable");
                // A missing or non-1 value means disabled; Enabled is separate from the map, so
                // the indexer can still return a server while Enabled is false.
                info.enabled = enable != null && Convert.ToInt32(enable) == 1;
                string server = key.GetValue("ProxyServer") as string;
                if (server != null)
                {
                    //格式：host:port 或 http=host:port;ftp=host:port
                    foreach (string part in server.Split(';'))
                    {
                        string[] pair = part.Split('=');
                        if (pair.Length == 2)
                        {
                            info.servers[pair[0].Trim().ToLower()] = pair[1].Trim();
                        }
                        else if (part.Trim().Length > 0)
                        {
                            // A part with no '=', e.g. "proxy:3128", becomes the shared entry for
                            // every protocol without its own.
                            info.servers[""] = part.Trim();
                        }
                    }
                }
            }
            return info;
        }

        public bool Enabled
        {
            get { return enabled; }
        }

        /// <summary>
        /// 指定协议的代理服务器，没有时为null
        /// </summary>
        public IPEndPoint this[string protocol]
        {
            get
            {
                string server;
                if (!servers.TryGetValue(protocol, out server) && !servers.TryGetValue("", out server))
                {
                    return null;
                }
                try
                {
                    // Splits at the last colon: "proxy.local:8080" gives host "proxy.local" and
                    // port 8080, resolved by DNS to its first address; a value with no colon makes
                    // Substring throw, which the catch turns into null.
                    int pos = server.LastIndexOf(':');
                    string host = server.Substring(0, pos);
                    IPAddress address;
                    if (!IPAddress.TryParse(host, out address))
                    {
                        address = Dns.GetHostAddresses(host)[0];
                    }
                    return new IPEndPoint(address, int.Parse(server.Substring(pos + 1)));
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
