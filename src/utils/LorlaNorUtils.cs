/*
 * Static helpers for image scaling, string splitting, application settings and proxy settings.
 * getConfiguration and getProxy each build a result on the first call, keep it in a static field
 * and hand back that same object afterwards. setProxy first makes sure the proxy object is loaded,
 * then overwrites it and writes ProxySettings.xml in the element layout that getProxy reads.
 * getHttpProxy and getFtpProxy turn the loaded proxy settings into WebProxy objects.
 */
using System;
using System.IO;
using System.Drawing;
using System.Configuration;
using System.Net;
using System.Xml;

namespace LorlaNor.utils
{
    class LorlaNorUtils
    {
       
        /// <summary>
        /// Scales the image file so it fits inside width by height and keeps its aspect ratio. For
        /// example, 800x600 into 200x200 gives ratios 0.25 and 0.333; the smaller one, 0.25, is
        /// used, which yields 200x150. Returns null when the file does not exist. The caller owns
        /// the returned Bitmap.
        /// </summary>
        public static Bitmap SmallPic(string strOldPic,int width, int height)
        {
            // Declared outside the try so the finally block can dispose the source image on every
            // path.
            Bitmap m_image = null;
            Bitmap new_image = null;
            try
            {
                //从指定文件创建原始图片   
                FileInfo file = new FileInfo(strOldPic);
                if (!file.Exists)
                {
                    return null;
                }
                m_image = new Bitmap(strOldPic);
                float proportion = 0;
                // The smaller of the two ratios wins, so neither side exceeds its limit. When the
                // ratios are equal the height ratio is used, which gives the same result.
                if ((float)width / m_image.Width >= (float)height / m_image.Height)
                {
                    proportion = (float)height / m_image.Height;
                }
                else
                {
                    proportion = (float)width / m_image.Width;    
                }


                // The casts to int truncate, so a side can come out one pixel below the exact
                // scaled size.
                new_image = new Bitmap(m_image, (int)(m_image.Width * proportion), (int)(m_image.Height * proportion));
                return new_image;
            }
            catch (Exception ex)
            {
                // On any failure in loading or scaling, falls back to ImageClass's reduction with
                // only the width as the limit.
                return new Bitmap(new ImageClass(strOldPic).GetMaxSizeReducedImage(width));
            }
            finally
            {
                // The disposal is wrapped in its own try so a failure there cannot replace the
                // value returned above.
                try
                {
                    if (m_image != null)
                    {
                        m_image.Dispose();   //释放原图资源   
                    }
                }
                catch (Exception)
                { }
            }
        }



        /// <summary>
        ///     获取最右边以splitChar分割的字符
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        public static string RightSplit(string sourceString, char splitChar)
        {
            string resultString = null;
            // Split always returns at least one element, so this never yields an empty array. A
            // null sourceString throws here instead.
            string[] strings = sourceString.Split(new char[] { splitChar });
            if (strings.Length > 0)
            {
                // "a/b/c" with '/' gives "c". A string without the separator comes back whole, and
                // a trailing separator gives "".
                resultString = strings[strings.Length - 1];
            }
            return resultString;
        }


        /// <summary>
        ///     获取最左边以splitChar分割的字符
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        public static string LeftSplit(string sourceString, char splitChar)
        {
            string resultString = null;
            // The same splitting as RightSplit, but the first piece is taken: "a/b/c" gives "a",
            // and a leading separator gives "".
            string[] strings = sourceString.Split(new char[] { splitChar });
            if (strings.Length > 0)
            {
                resultString = strings[0];
            }
            return resultString;

        }

        /// <summary>
        /// Cuts the string at its last comma and drops everything from that comma on. "a,b,"
        /// becomes "a,b", and "a,b" becomes "a", so text after the last comma is lost too.
        /// </summary>
        public static string DelLastComma(string origin) {
            if (origin.IndexOf(",") == -1)
            {                
                return origin;
            }            
                return origin.Substring(0, origin.LastIndexOf(","));                    
        }


        /// <summary>
        /// 获取文件序列号
        /// </summary>
        /// <returns></returns>
        public static String getFileNumber(string fileName)
        {
            return "";
        } 

        


        /// <summary>
        /// Cache for getConfiguration. It stays null until the first call.
        /// </summary>
        private static ApplicationConfig ac = null;
        /// <summary>
        /// Reads the appSettings keys once and caches the result. Later calls return the same
        /// object, so settings changed after the first call are not picked up. Every value found is
        /// trimmed before it is stored.
        /// </summary>
        public static ApplicationConfig getConfiguration()
        {            
            if (ac == null)
            {
                ac = new ApplicationConfig();
                string setting = ConfigurationManager.AppSettings["WEB_URL"];
                if (setting != null)
                {
                    ac.WEB_URL = setting.Trim();
                }
                else
                {
                    // setting is null here, so WEB_URL stays null when the key is missing, unlike
                    // the string keys below that default to "".
                    ac.WEB_URL = setting;
                }

                setting = ConfigurationManager.AppSettings["ftpserverip"];
                if (setting != null)
                {
                    ac.ftpserverip = setting.Trim();
                }
                else
                {
                    ac.ftpserverip = "";
                }

                setting = ConfigurationManager.AppSettings["servername"];
                if (setting != null)
                {
                    ac.servername = setting.Trim();
                }
                else
                {
                    ac.servername = "";
                }

                setting = ConfigurationManager.AppSettings["serverwpwd"];
                if (setting != null)
                {
                    ac.serverwpwd = setting.Trim();
                }
                else
                {
                    ac.serverwpwd = "";
                }

                setting = ConfigurationManager.AppSettings["upLoadThread"];
                if (setting != null)
                {
                    try
                    {
                        // A non-numeric value such as "two" makes int.Parse throw, and the catch
                        // falls back to 1, the same as a missing key.
                        ac.upLoadThread = int.Parse(setting.Trim());
                    }
                    catch (Exception ex)
                    {
                        ac.upLoadThread = 1;
                    }
                }
                else
                {
                    ac.upLoadThread = 1;
                }

                setting = ConfigurationManager.AppSettings["ftpserverport"];
                if (setting != null)
                {
                    ac.ftpserverport = setting.Trim();
                }
                else
                {
                    // The port is kept as a string, and "21" is used when the key is absent.
                    ac.ftpserverport = "21";
                }


                setting = ConfigurationManager.AppSettings["dataConnectURL"];
                if (setting != null)
                {
                    ac.dataConnectURL = setting.Trim();
                }
                else
                {
                    // As with WEB_URL, a missing dataConnectURL leaves the field null.
                    ac.dataConnectURL = setting;
                }

                setting = ConfigurationManager.AppSettings["height"];
                if (setting != null)
                {
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any letter case. Any other text
                        // throws and falls back to false.
                        ac.height = bool.Parse(setting.Trim());
                    }
                    catch(Exception ex)
                    {
                        ac.height = false;
                    }
                }
                else
                {
                    ac.height = false;
                }

                


                
            }      

            return ac;
        }



        /// <summary>
        /// 若是http代理，则返回 http代理服务器
        /// </summary>
        /// <returns></returns>
        public static WebProxy getHttpProxy()
        {
            // The flag is set to 1 just above, so as written the method returns null. The other
            // branch builds a WebProxy from the cached proxy settings and adds credentials only
            // when a user name is given.
            int useIEProxy = 1;
            if (useIEProxy == 1)
            {
                return null;
            }
            else
            {
                ProxySettings httpProxySettings = getProxy();
                if (ps.IshttpProxy)
                {
                    WebProxy webProxy = new WebProxy(httpProxySettings.HttpIp, httpProxySettings.HttpPort);
                    if (httpProxySettings.HttpUser != null && !httpProxySettings.HttpUser.Equals(""))
                    {
                        // HttpPassword.Trim() is called whenever a user name is present.
                        webProxy.Credentials = new NetworkCredential(httpProxySettings.HttpUser.Trim(), httpProxySettings.HttpPassword.Trim());
                    }
                    return webProxy;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 若是ftp代理，则返回 ftp代理服务器
        /// </summary>
        /// <returns></returns>
        public static WebProxy getFtpProxy()
        {
            // Mirrors getHttpProxy for FTP. With the flag set to 1, null is returned.
            int useIEProxy = 1;
            if (useIEProxy == 1)
            {
                return null;
            }
            else
            {
                ProxySettings ftpProxySettings = getProxy();
                if (ps.IsftpProxy)
                {
                    WebProxy webProxy = new WebProxy(ftpProxySettings.FtpIp, ftpProxySettings.FtpPort);
                    if (ftpProxySettings.FtpUser != null && !ftpProxySettings.FtpUser.Equals(""))
                    {
                        // Unlike the HTTP path, a null FTP password is turned into "" before
                        // trimming.
                        webProxy.Credentials = new NetworkCredential(ftpProxySettings.FtpUser.Trim(), (ftpProxySettings.FtpPassword != null) ? ftpProxySettings.FtpPassword.Trim() : "");
                    }
                    return webProxy;
                }
                else
                {
                    return null;
                }
            }
        }



        /// <summary>
        /// Cache shared by getProxy, setProxy, getHttpProxy and getFtpProxy.
        /// </summary>
        private static ProxySettings ps = null;


        /// <summary>
        /// 获取代理参数
        /// </summary>
        /// <returns></returns>
        public static ProxySettings getProxy()
        {
            // After the first call the cached object is returned even if the file or the system
            // proxy changes later.
            if (ps != null)
            {
                return ps;
            }
            //1. 加载代理配置文件            
            ps = new ProxySettings();


            // A relative path, so it resolves against the process's current working directory, the
            // same path setProxy writes to.
            FileInfo file = new FileInfo("ProxySettings.xml");
            if (file.Exists)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, the document cannot pull in external DTDs or entities
                    // while loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load("ProxySettings.xml");
                    XmlNode httpNode = xmlDoc.SelectSingleNode("/proxy/http");
                    // Every child is read by element name, so a missing element throws inside the
                    // try. Only the exact lowercase text "true" turns a proxy on.
                    string usercfg = httpNode.SelectSingleNode("state").InnerText;
                    if (usercfg.Equals("true"))
                    {
                        ps.IshttpProxy = true;
                    }
                    else
                    {
                        ps.IshttpProxy = false;
                    }
                    usercfg = httpNode.SelectSingleNode("ip").InnerText;
                    ps.HttpIp = usercfg;
                    usercfg = httpNode.SelectSingleNode("port").InnerText;
                    // A non-numeric port throws here. The catch then switches both proxies off,
                    // but values already assigned, such as the HTTP ip, remain in ps.
                    ps.HttpPort = int.Parse(usercfg);
                    usercfg = httpNode.SelectSingleNode("user").InnerText;
                    ps.HttpUser = usercfg;
                    usercfg = httpNode.SelectSingleNode("password").InnerText;
                    ps.HttpPassword = usercfg;

                    XmlNode ftpNode = xmlDoc.SelectSingleNode("/proxy/ftp");
                    usercfg = ftpNode.SelectSingleNode("state").InnerText;
                    if (usercfg.Equals("true"))
                    {
                        ps.IsftpProxy = true;
                    }
                    else
                    {
                        ps.IsftpProxy = false;
                    }
                    usercfg = ftpNode.SelectSingleNode("ip").InnerText;
                    ps.FtpIp = usercfg;
                    usercfg = ftpNode.SelectSingleNode("port").InnerText;
                    ps.FtpPort = int.Parse(usercfg);
                    usercfg = ftpNode.SelectSingleNode("user").InnerText;
                    ps.FtpUser = usercfg;
                    usercfg = ftpNode.SelectSingleNode("password").InnerText;
                    ps.FtpPassword = usercfg;
                }
                catch (Exception ex)
                {
                    // Any missing node or parse error disables both proxies. The partly filled
                    // object is still cached.
                    ps.IshttpProxy = false;
                    ps.IsftpProxy = false;
                }

            }
            else
            {
                try
                {
                    // With no settings file, the Internet Explorer proxy entries are used. The
                    // http and ftp lookups each return an endpoint or null.
                    IEProxyInfo ieproxy = IEProxyInfo.GetIEProxyInfo();
                    System.Net.IPEndPoint httpIPEnd = ieproxy["http"];
                    if (httpIPEnd != null)
                    {

                        ps.IshttpProxy = true;
                        ps.HttpIp = httpIPEnd.Address.ToString();
                        ps.HttpPort = httpIPEnd.Port;
                    }
                    else
                    {
                        ps.IshttpProxy = false;
                    }

                    System.Net.IPEndPoint ftpIPEnd = ieproxy["ftp"];
                    if (ftpIPEnd != null)
                    {
                        ps.IsftpProxy = true;
                        ps.FtpIp = ftpIPEnd.Address.ToString();
                        ps.FtpPort = ftpIPEnd.Port;
                    }
                    else
                    {
                        ps.IsftpProxy = false;
                    }

                    // When the system proxy is switched off, both flags are cleared even if
                    // endpoints were found above.
                    if (!ieproxy.Enabled)
                    {
                        ps.IshttpProxy = false;
                        ps.IsftpProxy = false;
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return ps;
        }



        /// <summary>
        /// 保存代理设置
        /// </summary>
        public static void setProxy(bool ishttpProxy,
            string httpIp,
            int httpPort,
            string httpUser,
            string httpPassword,
            bool isftpProxy,
            string ftpIp,
            int ftpPort,
            string ftpUser,
            string ftpPassword)
        {
            // getProxy is called first so ps is non-null before it is overwritten, which also
            // caches it for later reads.
            getProxy();//确保ps已加载
            ps.IshttpProxy = ishttpProxy;
            ps.HttpIp = httpIp;
            ps.HttpPort = httpPort;
            ps.HttpUser = httpUser;
            ps.HttpPassword = httpPassword;
            ps.IsftpProxy = isftpProxy;
            ps.FtpIp = ftpIp;
            ps.FtpPort = ftpPort;
            ps.FtpUser = ftpUser;
            ps.FtpPassword = ftpPassword;

            XmlDocument doc = new XmlDocument();
            XmlNode xmlNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(xmlNode);
            XmlElement root = doc.CreateElement("proxy");
            doc.AppendChild(root);
            XmlElement httpNode = doc.CreateElement("http");
            root.AppendChild(httpNode);
            XmlElement element = doc.CreateElement("state");
            element.InnerText = ps.IshttpProxy ? "true" : "false";
            httpNode.AppendChild(element);

            // The port is written before ip. The order does not matter because getProxy looks each
            // child up by name.
            element = doc.CreateElement("port");
            element.InnerText = ps.HttpPort.ToString();
            httpNode.AppendChild(element);

            element = doc.CreateElement("ip");
            element.InnerText = ps.HttpIp;
            httpNode.AppendChild(element);

            element = doc.CreateElement("user");
            element.InnerText = ps.HttpUser;
            httpNode.AppendChild(element);

            element = doc.CreateElement("password");
            element.InnerText = ps.HttpPassword;
            httpNode.AppendChild(element);


            XmlElement ftpNode = doc.CreateElement("ftp");
            root.AppendChild(ftpNode);

            element = doc.CreateElement("state");
            element.InnerText = ps.IsftpProxy ? "true" : "false";
            ftpNode.AppendChild(element);

            element = doc.CreateElement("port");
            element.InnerText = ps.FtpPort.ToString();
            ftpNode.AppendChild(element);

            element = doc.CreateElement("ip");
            element.InnerText = ps.FtpIp;
            ftpNode.AppendChild(element);

            element = doc.CreateElement("user");
            element.InnerText = ps.FtpUser;
            ftpNode.AppendChild(element);

            element = doc.CreateElement("password");
            element.InnerText = ps.FtpPassword;
            ftpNode.AppendChild(element);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            // Overwrites ProxySettings.xml in the working directory. From then on getProxy reads
            // this file in a new process instead of falling back to the system proxy.
            XmlWriter writer = XmlWriter.Create("ProxySettings.xml", settings);
            doc.WriteTo(writer);
            writer.Flush();
            writer.Close();
        }


    }
}
