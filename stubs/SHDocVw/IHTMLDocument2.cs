// 代替 Internet Explorer 的自动化接口（mshtml）：不浏览网页，只把要打开的地址写到控制台。
using System;

namespace mshtml
{
    /// <summary>
    /// 网页文档接口
    /// </summary>
    public interface IHTMLDocument2
    {
        string url { get; set; }
    }

    /// <summary>
    /// 网页文档的替身：设置地址时按上一次的网址解析相对地址并写到控制台
    /// </summary>
    public class HTMLDocumentClass : IHTMLDocument2
    {
        private string address = null;

        public string url
        {
            get { return address; }
            set
            {
                // Unlike mshtml, which navigates there, this stub only resolves and prints the
                // address.
                address = (address == null) ? value : new Uri(new Uri(address), value).ToString();
                Console.WriteLine("IE: " + address);
            }
        }
    }
}
