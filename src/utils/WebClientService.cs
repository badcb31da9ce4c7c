/*
 * Talks to the web back end in two ways. openurl shows pages in a shared, automated Internet
 * Explorer window that is logged in with the session user's credentials. The instance methods wrap
 * SQL text or an order XML document in a DataInfo envelope, POST it as the sqldata field to the
 * configured data URL, and cut the XML reply out of the returned HTML. Each request uses the
 * project's WebClient with UTF-8 and the proxy from LorlaNorUtils.getHttpProxy when one is set.
 * The data methods raise NetConnectException on failure, while checkValid and loginWebLink catch
 * their exceptions and return true.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Text.RegularExpressions;
using SHDocVw;
using LorlaNor.dataService;

namespace LorlaNor.utils
{
    /// <summary>
    /// The data methods are instance methods that keep no instance state, so any instance behaves
    /// the same; only the browser field is shared, and it is static.
    /// </summary>
    class WebClientService
    {
        /// <summary>
        /// The one browser window that openurl reuses across calls; once it is cleared, the next
        /// openurl creates a new window and logs in again.
        /// </summary>
        private static InternetExplorer IE = null;

        public WebClientService()
        {
        }

        /// <summary>
        /// Stop can throw on a window that is already gone; the error is ignored so the reference
        /// is reset in every case.
        /// </summary>
        public static void clear()
        {
            if (IE != null)
            {
                try
                {
                    IE.Stop();
                }
                catch (Exception e)
                {

                }
            }
            IE = null;
        }

        /// <summary>
        /// url is a path relative to WEB_URL: both the not-logged-in path and the failure path open
        /// WEB_URL plus url in the default browser with Process.Start.
        /// </summary>
        public static void openurl(String url)
        {
            dataService.User myUser = dataService.LorlaNorService.getInstance().User;
            if (myUser == null)
            {
                //未登录时不启用内嵌浏览器
                System.Diagnostics.Process.Start(LorlaNorUtils.getConfiguration().WEB_URL + url);
                return;
            }
            try
            {
                // A window is reused only if it exists and reports Visible as true. It counts as
                // not visible when there is none yet or when reading Visible throws, and in both
                // cases a fresh window is created and logged in.
                bool isVisible = true;
                if (IE == null)
                {
                    isVisible = false;
                }
                try
                {
                    if (isVisible)
                    {
                        isVisible = IE.Visible;
                    }
                }
                catch (Exception e1)
                {
                    isVisible = false;

                }

                if (!isVisible)
                {
                    String webLink = LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorConst.loginURL;
                    // The new window stays hidden while it posts the credentials to the login URL,
                    // and is shown only once loading has finished.
                    IE = new InternetExplorerClass();
                    IE.Visible = false;

                    object URLflags = null;

                    object TargetFrameName = null;
                    //用户名和密码以表单POST，不放在地址里
                    object PostData = System.Text.Encoding.UTF8.GetBytes("username=" + HttpUtility.UrlEncode(myUser.Username) + "&password=" + HttpUtility.UrlEncode(myUser.Password));
                    // Marks the body as form fields; Navigate sends these extra headers along with
                    // the POST.
                    object Headers = "Content-Type: application/x-www-form-urlencoded\r\n";

                    IE.Navigate(webLink, ref URLflags, ref TargetFrameName, ref PostData, ref Headers);
                    InternetExplorer testIE = new InternetExplorerClass();
                    testIE.Quit();
                    try
                    {
                        // Polls Busy every two seconds until the login request finishes; if Busy
                        // throws, the waiting ends and the method goes on.
                        while (IE.Busy == true)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    catch (Exception e1)
                    {

                    }

                }
                // Both reused and newly logged-in windows reach this point: the document's url is
                // set to the argument and the window is shown. Any exception here, as anywhere in
                // the outer try, sends the page to the default browser instead.
                mshtml.IHTMLDocument2 doc2 = (mshtml.IHTMLDocument2)IE.Document;
                IE.Visible = true;
                doc2.url = url;


            }
            catch (Exception e)
            {
                System.Diagnostics.Process.Start(LorlaNorUtils.getConfiguration().WEB_URL + url);
            }
        }

        /// <summary>
        /// Fetches a fixed control page and returns false only when its HTML-decoded text contains
        /// the marker "00000000". Any exception, such as no network or a proxy failure, returns
        /// true, so only a reachable page carrying the marker gives false.
        /// </summary>
        public static bool checkValid()
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = System.Text.Encoding.UTF8;
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                String hostReponse = webClient.GetHtml("http://www.photo-vendor.example/control.html");
                hostReponse = System.Web.HttpUtility.HtmlDecode(hostReponse);
                if (hostReponse.IndexOf("00000000") >= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e1)
            {
                return true;

            }

        }
        /// <summary>
        /// Posts the URL-encoded credentials to the login URL, copies the Set-Cookie header into a
        /// Cookie request header and makes a further GET. Returns true on every path: a failed
        /// post, or a missing Set-Cookie header (whose null value throws on ToString), ends in the
        /// catch, which also returns true.
        /// </summary>
        public static bool loginWebLink(String username, String password)
        {

            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = System.Text.Encoding.UTF8;
                String loginUrl = LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorConst.loginURL;
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                String hostReponse = webClient.Post(loginUrl, "username=" + HttpUtility.UrlEncode(username) + "&password=" + HttpUtility.UrlEncode(password));
                hostReponse = System.Web.HttpUtility.HtmlDecode(hostReponse);
                System.Net.WebHeaderCollection myWebHeaderCollection = webClient.ResponseHeaders;
                String cookie = myWebHeaderCollection["Set-Cookie"].ToString();

                webClient.RequestHeaders.Add("Cookie:" + cookie);
                hostReponse = webClient.GetHtml("http://cn.msn.com");

                return true;

            }
            catch (Exception e)
            {
                return true;
            }
        }
        /// <summary>
        /// Wraps the SQL text in a select envelope, POSTs it and parses the reply. Any failure,
        /// including the NetConnectException thrown by ParserHtmlResultToXML, is rethrown as a new
        /// NetConnectException whose message is prefixed and whose inner exception is the original.
        /// </summary>
        public XmlDocument selectData(string postdata)
        {
            try
            {

                string postdatastr = createSelectPostData(postdata);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                // The envelope is already URL-encoded, and the whole sqldata field then passes
                // through HtmlEncode before posting.
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错："+e.Message, e);
            }
        }
        /// <summary>
        /// Same request path as selectData, but the envelope's operator attribute is "update".
        /// </summary>
        public XmlDocument upDateData(string postdata)
        {
            try
            {
                string postdatastr = createUpdatePostData(postdata);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }
        /// <summary>
        /// Sends every statement in one request, one object element each in list order; an empty
        /// list still posts a DataInfo element with no children.
        /// </summary>
        public XmlDocument batchUpdateData(List<string> sqls)
        {
            try
            {
                string postdatastr = createBatchUpdatePostData(sqls);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }
        /// <summary>
        /// Posts the caller's document as it is, URL-encoded, with no DataInfo wrapper added, so
        /// the document must carry whatever root element the server expects.
        /// </summary>
        public XmlDocument insertOrderData(XmlDocument xmlDocument)
        {
            try
            {
                string postdatastr = System.Web.HttpUtility.UrlEncode(xmlDocument.OuterXml);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错："+e.Message, e);
            }
        }


        /// <summary>
        /// Produces an XML declaration followed by a DataInfo root with operator="select" and one
        /// object child holding the SQL; InnerText escapes characters like &lt; and &amp; inside
        /// the SQL. The serialized XML is then URL-encoded.
        /// </summary>
        private string createSelectPostData(string sqldata)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "select");
            xmlDoc.AppendChild(Root);
            XmlElement datasql = xmlDoc.CreateElement("object");
            datasql.InnerText = sqldata;
            Root.AppendChild(datasql);
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;
        }
        /// <summary>
        /// Builds the same shape as the select envelope, with operator="update" and a single object
        /// child.
        /// </summary>
        private string createUpdatePostData(string sqldata)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "update");
            xmlDoc.AppendChild(Root);
            XmlElement datasql = xmlDoc.CreateElement("object");
            datasql.InnerText = sqldata;
            Root.AppendChild(datasql);
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;

        }
        /// <summary>
        /// For the list ["a", "b"] this yields an update DataInfo with two object children, a then
        /// b, before URL-encoding.
        /// </summary>
        private string createBatchUpdatePostData(List<string> sqls)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "update");
            xmlDoc.AppendChild(Root);
            foreach (string sql in sqls)
            {
                XmlElement datasql = xmlDoc.CreateElement("object");
                datasql.InnerText = sql;
                Root.AppendChild(datasql);
            }
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;
        }
        /// <summary>
        /// HTML-decodes the response and keeps only the part from the XML declaration to the
        /// DataInfo end, so any page markup around the reply is dropped.
        /// </summary>
        private XmlDocument ParserHtmlResultToXML(string resultdata)
        {
            string tmpstr = HttpUtility.HtmlDecode(resultdata);
            // The declaration must read exactly <?xml version="1.0"?>, so one with an encoding
            // attribute does not match. The greedy span runs to the last </DataInfo>, and the
            // second alternative accepts an empty reply written as <DataInfo/>.
            Regex RE = new Regex(@"(<\?xml version=\""1.0\""\?>[\s|\S]*</DataInfo>)|(<\?xml version=\""1.0\""\?>[\s|\S]*<DataInfo\s*/>)");
            Match M = RE.Match(tmpstr);
            String xmlstr = M.Groups[0].Value;
            // When nothing matches, group 0's Value is empty, which is treated as a bad reply.
            if (xmlstr.Equals(""))
            {
                throw new NetConnectException("向服务请求数据出现错误，未能返回正确数据！");
            }
            XmlDocument resultdoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text; the data methods catch it and rethrow
            // it as NetConnectException.
            resultdoc.LoadXml(xmlstr);
            return resultdoc;
        }


    }
    /// <summary>
    /// Offers the control-page check, the login post and the DataInfo request methods without a
    /// shared browser field.
    /// </summary>
    class WebClientService_bak
    {
        public WebClientService_bak()
        {
        }

        /// <summary>
        /// Returns false only when the HTML-decoded control page contains the marker "00000000";
        /// any exception returns true.
        /// </summary>
        public static bool checkValid()
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = System.Text.Encoding.UTF8;
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                String hostReponse = webClient.GetHtml("http://www.photo-vendor.example/control.html");
                hostReponse = System.Web.HttpUtility.HtmlDecode(hostReponse);
                if (hostReponse.IndexOf("00000000") >= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e1)
            {
                return true;

            }

        }
        /// <summary>
        /// Posts the credentials, forwards the Set-Cookie value as a Cookie header on a further
        /// GET, and returns true on every path, including exceptions and a missing Set-Cookie
        /// header.
        /// </summary>
        public static bool loginWebLink(String username, String password)
        {

            try
            {
                WebClient webClient = new WebClient();
                webClient.Encoding = System.Text.Encoding.UTF8;
                String loginUrl = LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorConst.loginURL;
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                String hostReponse = webClient.Post(loginUrl, "username=" + HttpUtility.UrlEncode(username) + "&password=" + HttpUtility.UrlEncode(password));
                hostReponse = System.Web.HttpUtility.HtmlDecode(hostReponse);
                System.Net.WebHeaderCollection myWebHeaderCollection = webClient.ResponseHeaders;
                String cookie = myWebHeaderCollection["Set-Cookie"].ToString();

                webClient.RequestHeaders.Add("Cookie:" + cookie);
                hostReponse = webClient.GetHtml("http://cn.msn.com");

                return true;

            }
            catch (Exception e)
            {
                return true;
            }
        }
        /// <summary>
        /// Sends a select envelope to WEB_URL plus dataConnectURL and parses the reply; each
        /// failure is rethrown as NetConnectException with the original as the inner exception.
        /// </summary>
        public XmlDocument selectData(string postdata)
        {
            try
            {

                string postdatastr = createSelectPostData(postdata);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                // The URL-encoded envelope is placed after "sqldata=" and the whole field is
                // HTML-encoded before posting.
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }
        /// <summary>
        /// Sends a single statement in an envelope with operator="update" by the same request path.
        /// </summary>
        public XmlDocument upDateData(string postdata)
        {
            try
            {
                string postdatastr = createUpdatePostData(postdata);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }
        /// <summary>
        /// Posts all statements in one envelope, one object element per statement, in list order.
        /// </summary>
        public XmlDocument batchUpdateData(List<string> sqls)
        {
            try
            {
                string postdatastr = createBatchUpdatePostData(sqls);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }
        /// <summary>
        /// Posts the caller's XML unchanged apart from URL-encoding, with no DataInfo wrapper.
        /// </summary>
        public XmlDocument insertOrderData(XmlDocument xmlDocument)
        {
            try
            {
                string postdatastr = System.Web.HttpUtility.UrlEncode(xmlDocument.OuterXml);
                WebClient webClient = new WebClient();
                System.Net.WebProxy proxy = LorlaNorUtils.getHttpProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                }
                webClient.Encoding = System.Text.Encoding.UTF8;
                string hostReponse = webClient.Post(LorlaNorUtils.getConfiguration().WEB_URL + LorlaNorUtils.getConfiguration().dataConnectURL, System.Web.HttpUtility.HtmlEncode("sqldata=" + postdatastr));
                return ParserHtmlResultToXML(hostReponse);
            }
            catch (Exception e)
            {
                throw new NetConnectException("连接服务器出错：" + e.Message, e);
            }
        }

       
        /// <summary>
        /// Builds the declaration, a DataInfo root with operator="select" and one object child
        /// holding the escaped SQL text, then URL-encodes the result.
        /// </summary>
        private string createSelectPostData(string sqldata)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "select");
            xmlDoc.AppendChild(Root);
            XmlElement datasql = xmlDoc.CreateElement("object");
            datasql.InnerText = sqldata;
            Root.AppendChild(datasql);
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;
        }
        /// <summary>
        /// Uses operator="update" with a single object child, otherwise built like the select
        /// envelope.
        /// </summary>
        private string createUpdatePostData(string sqldata)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "update");
            xmlDoc.AppendChild(Root);
            XmlElement datasql = xmlDoc.CreateElement("object");
            datasql.InnerText = sqldata;
            Root.AppendChild(datasql);
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;

        }
        /// <summary>
        /// An empty list gives a DataInfo element with no object children, which is still posted.
        /// </summary>
        private string createBatchUpdatePostData(List<string> sqls)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            xmlDoc.AppendChild(node);
            XmlElement Root = xmlDoc.CreateElement("DataInfo");
            Root.SetAttribute("operator", "update");
            xmlDoc.AppendChild(Root);
            foreach (string sql in sqls)
            {
                XmlElement datasql = xmlDoc.CreateElement("object");
                datasql.InnerText = sql;
                Root.AppendChild(datasql);
            }
            string str = HttpUtility.UrlEncode(xmlDoc.OuterXml);
            return str;
        }
        /// <summary>
        /// Takes the span from &lt;?xml version="1.0"?&gt; to the last &lt;/DataInfo&gt;, or to
        /// &lt;DataInfo/&gt;; no match throws NetConnectException, and malformed XML makes LoadXml
        /// throw.
        /// </summary>
        private XmlDocument ParserHtmlResultToXML(string resultdata)
        {
            string tmpstr = HttpUtility.HtmlDecode(resultdata);
            Regex RE = new Regex(@"(<\?xml version=\""1.0\""\?>[\s|\S]*</DataInfo>)|(<\?xml version=\""1.0\""\?>[\s|\S]*<DataInfo\s*/>)");
            Match M = RE.Match(tmpstr);
            String xmlstr = M.Groups[0].Value;
            if (xmlstr.Equals(""))
            {
                throw new NetConnectException("向服务请求数据出现错误，未能返回正确数据！");
            }
            XmlDocument resultdoc = new XmlDocument();
            resultdoc.LoadXml(xmlstr);
            return resultdoc;
        }


    }
}
