/*
 * Sends HTTP requests and returns the body as a string; GetHtml and Post both go through request,
 * which applies the optional proxy, copies every RequestHeaders entry, writes a form body when
 * there is data, then reads the whole response with Encoding and keeps its headers. Inside this
 * namespace the name means this class, not System.Net.WebClient.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LorlaNor.utils
{
    /// <summary>
    /// 访问网站的HTTP客户端
    /// </summary>
    class WebClient
    {
        /// <summary>
        /// Encoding.Default, the system ANSI code page; it both encodes POST bodies and decodes
        /// responses, and the response's charset header is not consulted.
        /// </summary>
        private Encoding encoding = Encoding.Default;
        /// <summary>
        /// When null, the request keeps the framework's default proxy rather than going direct.
        /// </summary>
        private IWebProxy proxy = null;
        private WebHeaderCollection requestHeaders = new WebHeaderCollection();
        private WebHeaderCollection responseHeaders = null;

        public Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        public IWebProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        //每次请求都发送
        public WebHeaderCollection RequestHeaders
        {
            get { return requestHeaders; }
        }

        //最近一次应答的头
        public WebHeaderCollection ResponseHeaders
        {
            get { return responseHeaders; }
        }

        /// <summary>
        /// GET取页面
        /// </summary>
        public string GetHtml(string url)
        {
            return request(url, "GET", null);
        }

        /// <summary>
        /// 以表单方式POST数据，返回应答
        /// </summary>
        public string Post(string url, string formData)
        {
            // formData is sent as is, so it must already be URL-encoded, e.g. "user=a&pwd=b".
            return request(url, "POST", encoding.GetBytes(formData));
        }

        private string request(string url, string method, byte[] data)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            if (proxy != null)
            {
                req.Proxy = proxy;
            }
            foreach (string key in requestHeaders.AllKeys)
            {
                // Restricted headers such as User-Agent or Content-Type make HttpWebRequest throw
                // here.
                req.Headers[key] = requestHeaders[key];
            }
            if (data != null)
            {
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            // A 4xx or 5xx status makes GetResponse throw WebException, so ResponseHeaders then
            // still holds the previous response's headers.
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                responseHeaders = resp.Headers;
                using (StreamReader reader = new StreamReader(resp.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
