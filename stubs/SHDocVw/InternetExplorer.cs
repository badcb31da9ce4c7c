// 代替 Internet Explorer 的自动化接口（SHDocVw）：不浏览网页，只把要打开的地址（POST 时还有表单的字段名）写到控制台。
using System;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    /// <summary>
    /// Internet Explorer 接口，如真的互操作程序集一样可以 new InternetExplorer()
    /// </summary>
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), CoClass(typeof(InternetExplorerClass))]
    public interface InternetExplorer
    {
        bool Visible { get; set; }

        bool Busy { get; }

        object Document { get; }

        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);

        void Stop();

        void Quit();
    }

    /// <summary>
    /// Internet Explorer 的替身：记录并显示导航地址
    /// </summary>
    public class InternetExplorerClass : InternetExplorer
    {
        private bool visible = false;

        private mshtml.HTMLDocumentClass document = new mshtml.HTMLDocumentClass();

        //开着（还没有 Quit）的浏览器个数
        public static int Running = 0;

        public InternetExplorerClass()
        {
            Running++;
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool Busy
        {
            // Always false in this stub, unlike Internet Explorer, where Busy stays true while a
            // page is loading.
            get { return false; }
        }

        public object Document
        {
            get { return document; }
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            document.url = URL;
            byte[] form = PostData as byte[];
            if (form != null)
            {
                //只写表单的字段名，不写值
                string names = "";
                foreach (string field in System.Text.Encoding.UTF8.GetString(form).Split('&'))
                {
                    names += (names == "" ? "" : ", ") + field.Split('=')[0];
                }
                Console.WriteLine("IE: POST " + names);
            }
        }

        /// <summary>
        /// Does nothing here; the real Stop cancels a pending navigation.
        /// </summary>
        public void Stop()
        {
        }

        public void Quit()
        {
            Running--;
        }
    }
}
