// 商店网络数据服务（DataService.aspx）的替身：接收客户端 POST 的 sqldata（URL 编码的 XML），
// 把 SQL Server 写法改成 SQLite 写法后在 SQLite（Mono.Data.Sqlite）上执行，以同样的 XML 格式应答。
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Mono.Data.Sqlite;

namespace LorlaNor.DataServer
{
    static class Program
    {
        private static SqliteConnection conn;

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8765";
            string db = args.Length > 1 ? args[1] : ":memory:";
            if (db != ":memory:" && File.Exists(db))
            {
                File.Delete(db);
            }
            conn = new SqliteConnection("Data Source=" + db + ";Version=3");
            conn.Open();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in new string[] { "schema.sql", "seed.sql" })
            {
                Execute(File.ReadAllText(Path.Combine(dir, f)), null);
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("DataServer listening on http://127.0.0.1:" + port + "/ db " + db);
            while (true)
            {
                // 逐个处理请求，数据库访问因此自然串行
                HttpListenerContext ctx = listener.GetContext();
                string answer;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string xml = HttpUtility.ParseQueryString(HttpUtility.HtmlDecode(body), Encoding.UTF8)["sqldata"];
                    answer = xml == null ? "LorlaNor DataServer stand-in" : HttpUtility.HtmlEncode(Handle(xml));
                }
                catch (Exception e)
                {
                    answer = e.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = "text/html; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        // 处理一个 DataInfo 请求，返回带 <?xml version="1.0"?> 声明的应答
        static string Handle(string xml)
        {
            XmlDocument answer = new XmlDocument();
            answer.AppendChild(answer.CreateXmlDeclaration("1.0", null, null));
            XmlElement result = answer.CreateElement("DataInfo");
            answer.AppendChild(result);
            SqliteTransaction tx = null;
            try
            {
                XmlDocument request = new XmlDocument();
                request.LoadXml(xml);
                XmlElement root = request.DocumentElement;
                string op = root.GetAttribute("operator");
                tx = conn.BeginTransaction();
                if (op == "insert")
                {
                    Element(result, "object", Insert(root, tx));
                }
                else
                {
                    foreach (XmlNode obj in root.SelectNodes("object"))
                    {
                        string sql = Rewrite(obj.InnerText);
                        Console.WriteLine(op + ": " + sql);
                        if (op == "select")
                        {
                            Select(sql, result, tx);
                        }
                        else
                        {
                            Execute(sql, tx);
                        }
                    }
                }
                tx.Commit();
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                if (tx != null)
                {
                    tx.Rollback();
                }
                result.RemoveAll();
                Element(result, "error", e.Message);
            }
            return answer.OuterXml;
        }

        // 只改写 SQL Server 特有的写法
        static string Rewrite(string sql)
        {
            RegexOptions o = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            sql = Regex.Replace(sql, @"\[(\w+)\]", "\"$1\"");
            sql = Regex.Replace(sql, @"DATEADD\(\s*dd\s*,\s*(-?\d+)\s*,\s*(GETDATE\(\)|[\w.]+)\s*\)", "datetime($2, '$1 days')", o);
            sql = Regex.Replace(sql, @"GETDATE\(\)", "datetime('now','localtime')", o);
            sql = Regex.Replace(sql, @"Convert\(\s*varchar\(10\)\s*,\s*([\w.]+)\s*,\s*120\s*\)", "substr($1,1,10)", o);
            sql = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*?);?\s*$", "select $2 limit $1", o);
            return sql;
        }

        static void Execute(string sql, SqliteTransaction tx)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn, tx))
            {
                cmd.ExecuteNonQuery();
            }
        }

        static void Select(string sql, XmlElement result, SqliteTransaction tx)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn, tx))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    XmlElement row = Element(result, "object", null);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Element(row, XmlConvert.EncodeLocalName(Spelling(sql, reader.GetName(i))),
                            reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        // SQLite 给出列在表中声明的写法，SQL Server 给出查询中写的写法：取选择列表里的写法（表前缀不算）
        static string Spelling(string sql, string name)
        {
            string list = Regex.Match(sql, @"^\s*select\s(.*?)(\sfrom\s|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value;
            Match m = Regex.Match(list, @"(?<!\w)" + Regex.Escape(name) + @"(?![\w.])", RegexOptions.IgnoreCase);
            return m.Success ? m.Value : name;
        }

        // 新增订单：一个 NEW_Order 和若干 NEW_Phone，元素名即列名（不分大小写）；返回新订单的 OrderID
        static string Insert(XmlElement root, SqliteTransaction tx)
        {
            XmlNode order = root.SelectSingleNode("NEW_Order");
            if (order == null)
            {
                throw new Exception("没有 NEW_Order");
            }
            string orderID = order.SelectSingleNode("OrderGUID").InnerText;
            long count;
            using (SqliteCommand cmd = new SqliteCommand("select count(*) from NEW_Order", conn, tx))
            {
                count = Convert.ToInt64(cmd.ExecuteScalar());
            }
            Element((XmlElement)order, "OrderID", orderID);
            Element((XmlElement)order, "OrderNum", DateTime.Now.ToString("yyyyMMdd") + (count + 1).ToString("0000"));
            foreach (XmlNode table in root.ChildNodes)
            {
                StringBuilder cols = new StringBuilder();
                StringBuilder vals = new StringBuilder();
                using (SqliteCommand cmd = new SqliteCommand(conn))
                {
                    cmd.Transaction = tx;
                    foreach (XmlNode field in table.ChildNodes)
                    {
                        string sep = cols.Length == 0 ? "" : ",";
                        cols.Append(sep + "\"" + field.Name + "\"");
                        // GETDATE() 与 DATEADD(dd, n, GETDATE()) 是 SQL 表达式，不是文本
                        if (Regex.IsMatch(field.InnerText, @"^(DATEADD\(\s*dd\s*,\s*-?\d+\s*,\s*)?GETDATE\(\)(\s*\))?$", RegexOptions.IgnoreCase))
                        {
                            vals.Append(sep + Rewrite(field.InnerText));
                        }
                        else
                        {
                            vals.Append(sep + "@p" + cmd.Parameters.Count);
                            cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, field.InnerText);
                        }
                    }
                    cmd.CommandText = "insert into \"" + table.Name + "\" (" + cols + ") values (" + vals + ")";
                    Console.WriteLine("insert: " + cmd.CommandText);
                    cmd.ExecuteNonQuery();
                }
            }
            return orderID;
        }

        static XmlElement Element(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null)
            {
                e.InnerText = text;
            }
            parent.AppendChild(e);
            return e;
        }
    }
}
