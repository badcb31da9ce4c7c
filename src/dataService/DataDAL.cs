/*
 * Reads and writes the ordering system's remote data: customers, price and format tables, regions,
 * delivery options, orders and order pictures. Each query method builds SQL text, or for a new
 * order an XML document, and sends it through a fresh WebClientService. It then reads the reply,
 * where a '/DataInfo/error' element carries a remote failure and each '/DataInfo/object' element
 * carries one result row. A null reply or an error element becomes an ExecuteSQLException, and any
 * other exception is wrapped in one with the original as inner exception; GetDateTime alone
 * swallows failures and returns today's date. Methods keep no state between calls, and most list
 * queries return null rather than an empty list when no row comes back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using LorlaNor.utils;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 数据库操作访问类
    /// </summary>
    class DataDAL
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote, so a value such as O'Brien becomes O''Brien and stays
            // inside the single-quoted SQL literal it is spliced into. A null value comes back as
            // null, and C# string concatenation turns that into nothing, so a null argument
            // produces an empty literal such as UserName= ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 取用户信息。
        /// </summary>
        public User GetUserInfo(String username, String password)
        {
            // Looks up one customer by user name and password and maps the first returned row onto
            // a new User. It returns null when no row matches, and throws ExecuteSQLException for
            // a null reply, a remote error element, or any missing or unparsable field.
            try
            {
                // The XPath lookups below must use the same element names, with the same casing,
                // as the reply carries for this select list, because XML names are case-sensitive;
                // GetUserAllInfo reads the same table with different casing, such as CustomerID
                // and AccountTerm.
                string selectSql = "select customerID,customerGradeID,accountBalance,CustomerName,City,Area,Address,Email,Mobile,PostCode,BakUse1,BakUse2,Accountterm from JRJC_Customer where UserName= '" + EscapeSql(username) + "' and Password='" + EscapeSql(password) + "'";
                WebClientService s = new WebClientService();
                // selectData is expected to return the reply as an XmlDocument; a null result is
                // treated as a failed remote read rather than as an empty result.
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    // A remote failure is signalled in-band by an error element directly under
                    // DataInfo, and its text becomes the exception message unchanged.
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        // Only the first object element is read, so if several customers matched,
                        // the others are ignored; no object element at all means no match, and the
                        // method returns null.
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                            User user=new User();
                            // The user name and password stored on the User come from the
                            // arguments, not from the reply, because the select list does not
                            // return them.
                            user.Username = username;
                            user.Password = password;
                            // If any expected element is absent, SelectSingleNode returns null and
                            // InnerText throws NullReferenceException; the general catch below
                            // turns that into an ExecuteSQLException.
                            user.CustomerID=data.SelectSingleNode("customerID").InnerText;
                            user.CustomerGradeID = data.SelectSingleNode("customerGradeID").InnerText;
                            // float.Parse uses the current culture, so the balance text must use
                            // the decimal separator of the machine running this code.
                            user.AccountBalance = float.Parse(data.SelectSingleNode("accountBalance").InnerText);
                            user.CustomerName = data.SelectSingleNode("CustomerName").InnerText;
                            user.City = data.SelectSingleNode("City").InnerText;
                            user.Area = data.SelectSingleNode("Area").InnerText;
                            user.Adress = data.SelectSingleNode("Address").InnerText;
                            user.Mobile = data.SelectSingleNode("Mobile").InnerText;
                            user.Email = data.SelectSingleNode("Email").InnerText;
                            user.PostCode = data.SelectSingleNode("PostCode").InnerText;
                            // BakUse2 is trimmed first, so " 1 " also counts; only the exact text
                            // 1 sets the overdue flag, and an empty value or any other text, such
                            // as 0 or 2, clears it.
                            string AccountOverdueFlag= data.SelectSingleNode("BakUse2").InnerText.Trim();
                            if (AccountOverdueFlag.Equals("1"))
                            {
                                user.AccountOverdueFlag = true;
                            }
                            else
                            {
                                user.AccountOverdueFlag = false;
                            }
                            // An empty Accountterm is replaced by today's date at midnight,
                            // because Convert.ToDateTime on an empty string would throw a
                            // FormatException and fail the whole lookup.
                            if (data.SelectSingleNode("Accountterm").InnerText.Length==0)
                            {
                                 user.AccountTerm = DateTime.Today;
                            }
                            else
                            {
                                user.AccountTerm = Convert.ToDateTime(data.SelectSingleNode("Accountterm").InnerText);
                            }

                            // An empty BakUse1 maps to 0; otherwise it must be a whole number,
                            // since text such as 3.5 makes int.Parse throw, and that error is
                            // wrapped below.
                            if (data.SelectSingleNode("BakUse1").InnerText.Length == 0)
                            {
                                 user.BakUse1 = 0;
                            }
                            else
                            {
                                user.BakUse1 = int.Parse(data.SelectSingleNode("BakUse1").InnerText);
                            }
                           
                            return user;
                          }
                        else
                        {
                            return null;
                        }
                    }
                 }
           }
            catch (ExecuteSQLException e)
            {
                // Passes an ExecuteSQLException on as it is, so that the general catch below does
                // not wrap it a second time with the generic prefix.
                throw e;
            }
            catch (Exception err)
            {
                // Every other failure, such as a transport error, a NullReferenceException from a
                // missing element or a parse error, is reported as an ExecuteSQLException with the
                // prefixed message and the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Asks the database server for its current time with GETDATE(). Unlike the other methods,
        /// it never lets an exception out: a null reply, an error element, an empty result or any
        /// parse failure all end in DateTime.Today, the local machine's date at midnight, so
        /// callers cannot tell a server time from this fallback.
        /// </summary>
        public DateTime GetDateTime()
        {
            try
            {
                string deleteSql = "select GETDATE() as time";
                WebClientService s = new WebClientService();
                // The reply is expected to hold one object element with a time child, named by the
                // alias in the query.
                XmlDocument xmldocument = s.selectData(deleteSql);
                if (null == xmldocument)
                {
                    // This throw does not reach the caller, because the catch blocks of this same
                    // method turn it into DateTime.Today.
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                               // Convert.ToDateTime parses with the current culture, so a server
                               // date text in another format throws and falls back to today's
                               // date.
                               return Convert.ToDateTime(data.SelectSingleNode("time").InnerText);
                        }
                        else
                        {
                            // An empty result gives today's date rather than null, because
                            // DateTime is a value type.
                            return DateTime.Today;
                        }
                    }
                }
            }
            catch (ExecuteSQLException)
            {
                // Remote errors are swallowed here rather than passed on as in the other methods.
                return DateTime.Today;
            }
            catch (Exception)
            {
                // Any other failure, including a date that cannot be parsed, also ends in today's
                // date.
                return DateTime.Today;
            }
        }

        /// <summary>
        /// 更新余额 返回真值代表更新成功
        /// </summary>
        public bool UpdateBalance(string customerID, float money)
        {
            // Charges a customer: money is subtracted from AccountBalance, and its whole part is
            // added to BakUse1 in the same statement. It returns true once the reply has no error
            // element; failures surface only as exceptions, never as false.
            try
            {
                // The float is written into the SQL with its default string form, and (int)money
                // truncates toward zero; for example money = 12.7 gives
                // AccountBalance=AccountBalance-12.7,BakUse1=BakUse1+12. The customer ID is
                // escaped and quoted, and both columns change in a single update statement.
                string updateSql = "update JRJC_Customer set AccountBalance=AccountBalance-" + money + ",BakUse1=BakUse1+"+(int)money+" where CustomerID='" + EscapeSql(customerID) + "'";
                WebClientService s = new WebClientService();
                // Updates go through upDateData rather than selectData, but the reply is checked
                // in the same way.
                XmlDocument xmldocument = s.upDateData(updateSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                    }
                }
                // Reached only when no error element was found; the result does not depend on how
                // many rows the update touched.
                return true;
            }
            catch (ExecuteSQLException e)
            {
                // Keeps remote error messages unchanged for the caller.
                throw e;
            }
            catch (Exception err)
            {
                // Wraps transport or other unexpected failures in ExecuteSQLException, keeping the
                // cause as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 取用户信息。
        /// </summary>
        public User GetUserAllInfo(string userid)
        {
            // Loads a customer by customerID with select *, and maps the first row onto a new User
            // that also takes its user name from the reply. The password is not read, so it keeps
            // the User default. It returns null when no row matches.
            try
            {
                // The ID is escaped and quoted as a string literal, so numeric-looking IDs are
                // compared as text against the column.
                string selectSql = "select * from JRJC_Customer where customerID='" + EscapeSql(userid) + "'";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                            User user = new User();
                            // Element names here are CustomerID, CustomerGradeID, AccountBalance
                            // and AccountTerm, with capitals that differ from the select list in
                            // GetUserInfo; any change to one mapping must respect the names the
                            // reply actually uses.
                            user.Username = data.SelectSingleNode("UserName").InnerText;
                            user.CustomerID = data.SelectSingleNode("CustomerID").InnerText;
                            user.CustomerGradeID = data.SelectSingleNode("CustomerGradeID").InnerText;
                            // float.Parse follows the current culture; an empty or non-numeric
                            // balance throws and is wrapped below.
                            user.AccountBalance = float.Parse(data.SelectSingleNode("AccountBalance").InnerText);
                            user.CustomerName = data.SelectSingleNode("CustomerName").InnerText;
                            user.City = data.SelectSingleNode("City").InnerText;
                            user.Area = data.SelectSingleNode("Area").InnerText;
                            user.Adress = data.SelectSingleNode("Address").InnerText;
                            user.Mobile = data.SelectSingleNode("Mobile").InnerText;
                            user.Email = data.SelectSingleNode("Email").InnerText;
                            user.PostCode = data.SelectSingleNode("PostCode").InnerText;
                            // Same overdue rule as GetUserInfo: only the trimmed text 1 sets the
                            // flag.
                            string AccountOverdueFlag = data.SelectSingleNode("BakUse2").InnerText.Trim();
                            if (AccountOverdueFlag.Equals("1"))
                            {
                                user.AccountOverdueFlag = true;
                            }
                            else
                            {
                                user.AccountOverdueFlag = false;
                            }
                            // An empty AccountTerm becomes today's date at midnight instead of
                            // making Convert.ToDateTime throw.
                            if (data.SelectSingleNode("AccountTerm").InnerText.Length == 0)
                            {
                                user.AccountTerm = DateTime.Today;
                            }
                            else
                            {
                                user.AccountTerm = Convert.ToDateTime(data.SelectSingleNode("AccountTerm").InnerText);
                            }

                            // Equals("") behaves like the Length == 0 test in GetUserInfo: an
                            // empty BakUse1 gives 0, and any other text must parse as an int.
                            if (data.SelectSingleNode("BakUse1").InnerText.Equals(""))
                            {
                                user.BakUse1 = 0;
                            }
                            else
                            {
                                user.BakUse1 = int.Parse(data.SelectSingleNode("BakUse1").InnerText);
                            }

                            return user;
                        }
                        else
                        {
                            // No row for this ID gives null, not an exception.
                            return null;
                        }
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // Remote error text is passed through unchanged.
                throw e;
            }
            catch (Exception err)
            {
                // Other failures are wrapped with the generic prefix and the original exception as
                // inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 查询折扣
        /// </summary>
        public List<Grade> GetGrade()
        {
            // Reads every row of New_CustomerGrade into Grade objects in reply order, and returns
            // null rather than an empty list when the table yields no rows.
            try
            {
                // Stays null unless at least one object element arrives, so callers must test for
                // null before iterating.
                List<Grade> list = null;
                //查询列
                string selectSql = "select * from New_CustomerGrade";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        // SelectNodes never returns null here, so Count is 0 when the reply has no
                        // rows.
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Grade>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // The Grade constructor takes its arguments by position: id,
                                // CustomerGradeID, CustomerGradeName, Discount, BuyDiscount,
                                // Remark1, Remark2. id must be an integer, and both discounts must
                                // be floats in the current culture, or the whole call fails
                                // through the general catch.
                                list.Add(new Grade(int.Parse(row.SelectSingleNode("id").InnerText),
                                                        row.SelectSingleNode("CustomerGradeID").InnerText,
                                                        row.SelectSingleNode("CustomerGradeName").InnerText,
                                                        float.Parse(row.SelectSingleNode("Discount").InnerText),
                                                        float.Parse(row.SelectSingleNode("BuyDiscount").InnerText),
                                                        row.SelectSingleNode("Remark1").InnerText,
                                                        row.SelectSingleNode("Remark2").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Either null or a list with one Grade per row.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // A single bad row fails the whole list; no partial list is returned.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 查询格式
        /// </summary>
        public List<Format> getFormate(string bigTypeId, string CustomerGradeID)
        {
            // Lists the formats of one BigTypeID whose own Remarks is '0', each joined with its
            // price row. A format with no price row still appears, with price 0 and image count 0.
            // It returns null when nothing matches.
            try
            {
                List<Format> list = null;
                // Because of the LEFT OUTER JOIN, a format with two price rows appears twice in
                // the result, once per price row. The price row's Remarks is returned under the
                // alias imgcount and read later as an integer count.
                string selectSql = "SELECT s.FormatID, s.FormatType, s.Remarks,price.Price AS Price,  price.Remarks AS imgcount " +
                                                "FROM NEW_Format s LEFT OUTER JOIN  " +
                                                "NEW_Price price ON price.FormatID = s.FormatID " +
                                                "WHERE (s.Remarks = '0') AND  BigTypeID = '" + EscapeSql(bigTypeId) + "'";
                

                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        // Every matching row becomes one Format, in the order the reply lists
                        // them.
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list=new List<Format>();
                            foreach(XmlNode row in xmlnode)
                            {
                                // Format is built by position: FormatID, FormatType, Remarks, the
                                // constant 1, price, and image count. An empty Price or imgcount,
                                // as the outer join gives for a format without a price row,
                                // becomes 0; a non-empty value must parse as float or int
                                // respectively.
                                list.Add(new Format(
                                    int.Parse(row.SelectSingleNode("FormatID").InnerText),
                                    row.SelectSingleNode("FormatType").InnerText,
                                    row.SelectSingleNode("Remarks").InnerText,
                                    1,
                                    row.SelectSingleNode("Price").InnerText.Equals("")?0:float.Parse(row.SelectSingleNode("Price").InnerText),
                                    row.SelectSingleNode("imgcount").InnerText.Equals("") ? 0 : int.Parse(row.SelectSingleNode("imgcount").InnerText)
                                    )
                                );
                            }
                        }
                    }
                }
                // Null when no formats matched, otherwise one entry per returned row.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // Parse failures on FormatID, Price or imgcount all arrive here and are wrapped.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 查询价格
        /// </summary>
        public float getPrice(int FormatID, string CustomerGradeID)
        {
            // Returns the Price of the first NEW_Price row for a FormatID, or 0 when there is
            // none. An empty or non-numeric Price in the reply throws, and it is wrapped as
            // ExecuteSQLException rather than turned into 0.
            try
            {
                // The integer is written between quotes, so the column is compared with its
                // decimal text; an int has no quote characters, so no escaping step is applied
                // here.
                string selectSql = "select Price from NEW_Price where FormatID = '" + FormatID + "' ";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                            // Only the first matching row is used, even if one format has several
                            // price rows; that is the same case in which getFormate lists the
                            // format more than once.
                            return float.Parse(data.SelectSingleNode("Price").InnerText);
                        }
                        else
                        {
                            // A format with no price row costs 0 here, which matches the 0 that
                            // getFormate gives for an empty Price.
                            return 0;
                        }
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 获取省列表
        /// </summary>
        public List<Province> getProvinceList()
        {
            // Reads all rows of NEW_Province into Province objects, taking id, shengname, shengNo
            // and shengorder by position, and returns null when the table yields no rows.
            try
            {
                List<Province> list = null;
                //查询列
                string selectSql = "select [id],[shengname],[shengNo],[shengorder] from NEW_Province";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Province>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // id and shengorder must be integers; shengNo is kept as text, so
                                // any leading zeros survive.
                                list.Add(new Province(int.Parse(row.SelectSingleNode("id").InnerText),
                                                        row.SelectSingleNode("shengname").InnerText,
                                                        row.SelectSingleNode("shengNo").InnerText,
                                                        int.Parse(row.SelectSingleNode("shengorder").InnerText)
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when no rows came back.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }
        /// <summary>
        /// 获取市列表
        /// </summary>
        public List<City> getShi(int Shengid)
        {
            // Reads the NEW_City rows whose Shengid equals the argument, so a Province id read by
            // getProvinceList can be passed in to get its cities. It returns null when none match.
            try
            {
                List<City> list = null;
                //查询列
                string selectSql = "select [id],[shiname],[shiNo],[shiorder],[Shengid] from NEW_City where [Shengid] = " + Shengid + "";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<City>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // The City constructor gets id, shiname, shiNo, shiorder and
                                // Shengid by position; the three numeric columns must parse as
                                // int.
                                list.Add(new City(int.Parse(row.SelectSingleNode("id").InnerText),
                                                        row.SelectSingleNode("shiname").InnerText,
                                                        row.SelectSingleNode("shiNo").InnerText,
                                                        int.Parse(row.SelectSingleNode("shiorder").InnerText),
                                                        int.Parse(row.SelectSingleNode("Shengid").InnerText)
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when that province has no cities.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }
        /// <summary>
        /// 查询运送方式
        /// </summary>
        public List<FreighType> getDataPostMode()
        {
            // Reads all rows of NEW_FreighType into FreighType objects, and returns null when the
            // table is empty.
            try
            {
                List<FreighType> list = null;
                //查询列
                string selectSql = "select FreightName,FreightID,Remark from NEW_FreighType";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<FreighType>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // Constructor order is FreightID, FreightName, Remark, which
                                // differs from the select order; FreightID must parse as int.
                                list.Add(new FreighType(int.Parse(row.SelectSingleNode("FreightID").InnerText),
                                                        row.SelectSingleNode("FreightName").InnerText,
                                                        row.SelectSingleNode("Remark").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null or one entry per freight type.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }
       

        /// <summary>
        /// 查询速度
        /// </summary>
        public List<Quickly> GetQuickly()
        {
            // Reads all rows of NEW_Quickly into Quickly objects with ID, name, price and remark,
            // and returns null when there are none.
            try
            {
                List<Quickly> list = null;
                //查询列
                string selectSql = "select QuicklyID, QuicklyName,QuicklyPrice,Remark from NEW_Quickly";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Quickly>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // QuicklyID is parsed as int and QuicklyPrice as a float in the
                                // current culture; an empty price fails the whole call instead of
                                // defaulting to 0.
                                list.Add(new Quickly(int.Parse(row.SelectSingleNode("QuicklyID").InnerText),
                                                        row.SelectSingleNode("QuicklyName").InnerText,
                                                        float.Parse(row.SelectSingleNode("QuicklyPrice").InnerText),
                                                        row.SelectSingleNode("Remark").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when the table is empty.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 查询模式
        /// </summary>
        public List<ClippingModel> getClippingModel()
        {
            // Reads every NEW_ClippingModel row into a ClippingModel built from its integer ID and
            // its name text, and returns null when the table is empty.
            try
            {
                List<ClippingModel> list = null;
                //查询列
                string selectSql = "select ClippingModelID,ClippingModel from NEW_ClippingModel";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<ClippingModel>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // The ID must be an integer; the name is copied as text.
                                list.Add(new ClippingModel(int.Parse(row.SelectSingleNode("ClippingModelID").InnerText),
                                                        row.SelectSingleNode("ClippingModel").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null or one entry per row.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Reads the first row of New_Fuwu into a Fuwu object, with column haha parsed as int into
        /// Haha and column hehe parsed as float into Rate. It returns null when the table has no
        /// row; other rows are ignored.
        /// </summary>
        public Fuwu GetFuwu()
        {
            try
            {
                string selectSql = "select * from New_Fuwu";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                            Fuwu info = new Fuwu();
                            // Either value failing to parse, or being absent, raises an exception
                            // that is wrapped as ExecuteSQLException.
                            info.Haha = int.Parse(data.SelectSingleNode("haha").InnerText);
                            info.Rate = float.Parse(data.SelectSingleNode("hehe").InnerText);
                            return info;
                        }
                    }
                }
                // Reached only when the reply had no object element.
                return null;
            }
            catch (ExecuteSQLException ex)
            {
                throw ex;
            }
            catch(Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
            
        }

        /// <summary>
        /// Reads all rows of New_weight into Weight objects and returns null when there are none.
        /// The element is read as FormateID, in that spelling, so it must match the column name the
        /// reply carries.
        /// </summary>
        public List<Weight> GetWeight()
        {
            try
            {
                string selectSql = "select * from New_weight";
                List<Weight> list = null;
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Weight>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // Constructor arguments by position: FormateID and WeightID as
                                // int, WeightPrice as float in the current culture, and Remark as
                                // text.
                                list.Add(new Weight(int.Parse(row.SelectSingleNode("FormateID").InnerText),
                                                        int.Parse(row.SelectSingleNode("WeightID").InnerText),
                                                        float.Parse(row.SelectSingleNode("WeightPrice").InnerText),
                                                        row.SelectSingleNode("Remark").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when the table is empty.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Reads all NEW_Freight rows into Freigh objects and returns null when there are none.
        /// </summary>
        public List<Freigh> GetFreighList()
        {
            try
            {
                string selectSql = "select * from NEW_Freight";
                List<Freigh> list = null;
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Freigh>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // Six values by position: ProvinceID, FreightPrice, RemarkPrice,
                                // Remark, FreightID and IndeiID. The two prices must parse as
                                // float and the three IDs as int, so one empty numeric cell makes
                                // the whole call throw.
                                list.Add(new Freigh(int.Parse(row.SelectSingleNode("ProvinceID").InnerText),
                                                        float.Parse(row.SelectSingleNode("FreightPrice").InnerText),
                                                        float.Parse(row.SelectSingleNode("RemarkPrice").InnerText),
                                                        row.SelectSingleNode("Remark").InnerText,
                                                        int.Parse(row.SelectSingleNode("FreightID").InnerText),
                                                        int.Parse(row.SelectSingleNode("IndeiID").InnerText)
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null or one Freigh per row, in reply order.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Reads the first NEW_Config row into a SysConfig built from its Hostip, Hostusername and
        /// Hostpassword text, in that order. It returns null when the table has no row; further
        /// rows are ignored.
        /// </summary>
        public SysConfig GetSys()
        {
            try
            {
                string selectSql = "Select * from NEW_Config";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmldocument.SelectSingleNode("/DataInfo/object");
                        if (null != data)
                        {
                            // All three values are copied as text without parsing, so empty cells
                            // give empty strings rather than exceptions.
                            SysConfig info = new SysConfig(data.SelectSingleNode("Hostip").InnerText,
                                                              data.SelectSingleNode("Hostusername").InnerText,
                                                              data.SelectSingleNode("Hostpassword").InnerText);
                            return info;
                        }
                    }
                }
                // Reached only when the reply holds no object element.
                return null;
            }
            catch (ExecuteSQLException ex)
            {
                throw ex;
            }
            catch(Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Reads all NEW_BigType rows into BigType objects and returns null when there are none.
        /// getFormate then takes one of these BigTypeID values as its filter.
        /// </summary>
        public List<BigType> getBigType()
        {
            try
            {
                string selectSql = "Select * from NEW_BigType";
                List<BigType> list = null;
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<BigType>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // Iskuan goes through bool.Parse, which accepts only True or
                                // False, in any case and with surrounding spaces; a value such as
                                // 1, 0 or an empty cell throws, and the call fails.
                                list.Add(new BigType(row.SelectSingleNode("BigTypeID").InnerText,
                                                        row.SelectSingleNode("BigType").InnerText,
                                                        row.SelectSingleNode("Remark").InnerText,
                                                        row.SelectSingleNode("BakField").InnerText,
                                                        bool.Parse(row.SelectSingleNode("Iskuan").InnerText) 
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when the table is empty.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }




        /// <summary>
        /// 查询新闻信息
        /// </summary>
        public List<Article> GetByIDForThree(int id)
        {
            // Returns up to ten articles of one class, newest first by article id, keeping only
            // rows not deleted and with status 1. Only id and title are mapped onto Article. It
            // returns null when nothing matches.
            try
            {
                List<Article> list = null;
                //查询列
                string selectSql = "select top 10 a.id,title,a.intro,b.status,Convert(varchar(10),b.updatetime,120) as tdate,b.classid " +
                                         ",c.DocumentPath,c.IndexPath ,c.IsLook ,c.isComment,b.istop,b.iselite,b.CommentStatus,c.istop as ctop,c.iselite as elite, c.IsCommentStatus as st" +
                                        " from new_article as a ,new_baseTextInfo as b ,new_documentspath as c where a.id=b.id and b.Classid=c.Classid " +
                                        "  and b.Classid=" + id + "" +
                                       " and b.Deleted='0' and b.status='1' order by a.id desc";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if (xmlnode.Count > 0)
                        {
                            list = new List<Article>();
                            foreach (XmlNode row in xmlnode)
                            {
                                // The other columns in the select list, such as intro, tdate or
                                // the status flags, are not read into the Article.
                                list.Add(new Article(int.Parse(row.SelectSingleNode("id").InnerText),
                                                        row.SelectSingleNode("title").InnerText
                                                    )
                                    );
                            }
                        }
                    }
                }
                // Null when the class has no published, non-deleted articles.
                return list;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 新增订单
        /// </summary>
        public string InsertOrders(Orders order)
        {
            // Builds one XML request holding the order and all of its pictures, sends it with
            // insertOrderData, and returns the text of the reply's object element. The pictures
            // passed in are changed in place: each gets this order's OrderGUID and a new PhoneID,
            // so running this twice on the same order gives the pictures different IDs each time.
            try
            {
                XmlDocument xmldocument = new XmlDocument();
                // Puts an XML declaration before the root element; it has to be appended before
                // DataInfo, because a declaration must come first in the document.
                XmlNode xmlnode = xmldocument.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmldocument.AppendChild(xmlnode);
                XmlElement  xmlElement = xmldocument.CreateElement("DataInfo");
                // The operator attribute with value insert on the DataInfo root marks the request
                // type; each child element of the root stands for one table row, named after its
                // table.
                xmlElement.SetAttribute("operator", "insert");
                xmldocument.AppendChild(xmlElement);
                // The NEW_Order element is the first child of DataInfo; every picture element is
                // appended after it, as a sibling rather than inside it.
                XmlElement element = xmldocument.CreateElement("NEW_Order");
                xmlElement.AppendChild(element);
                XmlElement node = xmldocument.CreateElement("OrderGUID");
                // Text fields are set through InnerText, which XmlDocument escapes on output, so
                // characters such as < or & in names or addresses keep the XML well formed.
                node.InnerText = order.OrderGUID;
                element.AppendChild(node);
                node= xmldocument.CreateElement("CustomerName");
                node.InnerText = order.CustomerName;
                element.AppendChild(node);
                node = xmldocument.CreateElement("DeliverAddress");
                node.InnerText = order.DeliverAddress;
                element.AppendChild(node);
                node = xmldocument.CreateElement("PostCode");
                node.InnerText = order.PostCode;
                element.AppendChild(node);
                node = xmldocument.CreateElement("PostModel");
                node.InnerText = order.PostModel;
                element.AppendChild(node);

                node = xmldocument.CreateElement("ClippingModel");
                node.InnerText = order.ClippingModel;
                element.AppendChild(node);
                node = xmldocument.CreateElement("ContactPhone");
                node.InnerText = order.ContactPhone;
                element.AppendChild(node);
                node = xmldocument.CreateElement("OrderDate");
                // OrderDate is sent as the SQL expression text GETDATE() and not as a client-side
                // timestamp, so the machine's clock is never used for the order date.
                node.InnerText = "GETDATE()";
                element.AppendChild(node);
                node = xmldocument.CreateElement("CompleteDate");
                // CompleteDate depends on BakUse2: text containing 24 gives one day after now,
                // text containing 48 gives two days, and anything else gives now. 24 is checked
                // first, so a value containing both gives one day. BakUse2 must not be null, since
                // Contains would throw. UpdateOrderThree applies the same rule.
                if (order.BakUse2.Contains("24"))
                {
                    node.InnerText = "DATEADD(dd, 1, GETDATE())";
                }
                else
                {
                    if (order.BakUse2.Contains("48"))
                    {
                        node.InnerText = "DATEADD(dd, 2, GETDATE())";
                    }
                    else
                    {
                        node.InnerText = "GETDATE()";
                    }
                }
                element.AppendChild(node);
                node = xmldocument.CreateElement("Email");
                node.InnerText = order.Email;
                element.AppendChild(node);
                node = xmldocument.CreateElement("PhotoNumber");
                // Numeric fields are written with their default ToString, so floats follow the
                // current culture's decimal separator.
                node.InnerText = order.PhotoNumber.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("NegativeNumber");
                node.InnerText = order.NegativeNumber.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("CustomerRemark");
                node.InnerText = order.CustomerRemark;
                element.AppendChild(node);
                node = xmldocument.CreateElement("PhotoTotalSum");
                node.InnerText = order.PhotoTotalSum.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("ServicesFees");
                node.InnerText = order.ServicesFees.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("PostFees");
                node.InnerText = order.PostFees.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("ProductFees");
                node.InnerText = order.ProductFees.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("OrderTotalFees");
                node.InnerText = order.OrderTotalFees.ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("OrderState");
                node.InnerText = order.OrderState;
                element.AppendChild(node);
                node = xmldocument.CreateElement("UserID");
                node.InnerText = order.UserID;
                element.AppendChild(node);

                node = xmldocument.CreateElement("bakuse1");
                // The lowercase element names bakuse1, bakuse2, bakuse3 and bakuse5 differ in case
                // from the BakUse columns read back by getOrder; the element names here are what
                // the request carries.
                node.InnerText = order.BakUse1;
                element.AppendChild(node);
                node = xmldocument.CreateElement("bakuse2");
                node.InnerText = order.BakUse2;
                element.AppendChild(node);
                node = xmldocument.CreateElement("bakuse3");
                // bakuse3 is filled from order.getWeight(), not from a BakUse3 property; no
                // bakuse4 element is sent.
                node.InnerText = order.getWeight().ToString();
                element.AppendChild(node);
                node = xmldocument.CreateElement("bakuse5");
                node.InnerText = order.BakUse5;
                element.AppendChild(node);
                node = xmldocument.CreateElement("filterMessage");
                // The order's Filter value is sent under the element name filterMessage.
                node.InnerText = order.Filter;
                element.AppendChild(node);

                // Each picture gets its own NEW_Phone element. Its ID is a new GUID string, and
                // its OrderGUID is forced to the order's value before writing, so the XML and the
                // caller's Picture objects agree.
                foreach (Picture photo in order.Pictures)
                {
                    //批量修改订单的图片信息文件
                    photo.OrderGUID = order.OrderGUID;
                    photo.PhoneID = Guid.NewGuid().ToString();
                    // The element variable is reused; from here on it points at the current
                    // NEW_Phone element, which is appended to the DataInfo root and not to
                    // NEW_Order.
                    element = xmldocument.CreateElement("NEW_Phone");
                    xmlElement.AppendChild(element);
                    node = xmldocument.CreateElement("PhotoID");
                    node.InnerText = photo.PhoneID;
                    element.AppendChild(node);
                    node= xmldocument.CreateElement("OrderGUID");
                    node.InnerText = photo.OrderGUID;
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("PhotoSize");
                    // PhoneSize is sent under PhotoSize, and below FormatType under FormatID;
                    // SelectPictureByOrderGUIId reads the same column names back into these
                    // properties.
                    node.InnerText = photo.PhoneSize.ToString();
                    element.AppendChild(node);

                    node = xmldocument.CreateElement("FormatID");
                    node.InnerText = photo.FormatType;
                    element.AppendChild(node);

                    node = xmldocument.CreateElement("Inch");
                    node.InnerText = photo.Inch;
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Number");
                    node.InnerText = photo.Number.ToString();
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Price");
                    node.InnerText = photo.Price.ToString();
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("FileName");
                    // FileName, Path and Remarks2 are wrapped in CDATA sections instead of escaped
                    // text, so their characters pass through as they are.
                    XmlCDataSection CDATABlock = xmldocument.CreateCDataSection(photo.FileName);
                    node.AppendChild(CDATABlock);
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("SendDate");
                    // SendDate is converted to UTC and written in the current culture's default
                    // date format. SelectPictureByOrderGUIId parses it back with AssumeUniversal,
                    // which relies on this conversion to return the same moment.
                    node.InnerText = photo.SendDate.ToUniversalTime().ToString();
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Path");
                    CDATABlock = xmldocument.CreateCDataSection(photo.PicPath);
                    node.AppendChild(CDATABlock);
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Total");
                    node.InnerText = photo.Total.ToString();
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Remarks0");
                    // Remarks0, Remarks1 and Remarks3 are plain text; Remarks1 is the column that
                    // later holds the upload state that UpdatePhotoInfo and batchDeletePic work
                    // with.
                    node.InnerText = photo.Remarks0;
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Remarks1");
                    node.InnerText = photo.Remarks1;
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Remarks2");
                    CDATABlock = xmldocument.CreateCDataSection(photo.Remarks2);
                    node.AppendChild(CDATABlock);
                    element.AppendChild(node);
                    node = xmldocument.CreateElement("Remarks3");
                    node.InnerText = photo.Remarks3;
                    element.AppendChild(node);
                }

                WebClientService s = new WebClientService();
                // The whole document is posted in one call, so the order and its pictures reach
                // the remote side together.
                XmlDocument xmlorderdoc = s.insertOrderData(xmldocument);
                if (null == xmlorderdoc)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    // The reply is checked like the query replies: an error element is turned into
                    // an exception with its text.
                    XmlNode errorNode = xmlorderdoc.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode data = xmlorderdoc.SelectSingleNode("/DataInfo/object");
                        // Returns the text of the first object element; if the reply has none,
                        // InnerText on null throws, and the general catch wraps it.
                        return data.InnerText;
                    }
                }
                
            }
            catch (ExecuteSQLException e)
            {
                // Remote insert errors keep their original message.
                throw e;
            }
            catch (Exception err)
            {
                // Failures while building the XML, such as a null BakUse2, null Pictures or a null
                // FileName, end here wrapped as well.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// 修改图片上传状态
        /// </summary>
        public void UpdatePhotoInfo(String photoID)
        {
            // Marks one picture as uploaded by setting its Remarks1 to the success constant. The
            // photo ID is escaped and quoted; the constant is written in as it is.
            try
            {
                string updateSql = "update NEW_Phone set Remarks1 ='" + LorlaNorConst.UPLOAD_STATE_SUCCESS + "' where PhotoID='" + EscapeSql(photoID) + "'";
                WebClientService s = new WebClientService();
                // A picture ID that matches no row still gives a reply without an error element,
                // so the call returns normally.
                XmlDocument xmldocument = s.upDateData(updateSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        // Any remote error stops the caller, since this method has no return value
                        // to report failure.
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // Passed through unchanged.
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Rewrites the counts, fees and state of an existing order, selected by OrderID, and
        /// resets its OrderDate to the server's now. CompleteDate follows the same 24/48 rule on
        /// bakUse2 as InsertOrders; bakUse2 must not be null.
        /// </summary>
        public void UpdateOrderThree(String orderid, String bakUse2, float phoneTotalPrice, float price, int num, int NegativeNumber, float FreightTotalPrice, string orderState)
        {
            try
            {
                // Defaults to the plain server time; the branches below replace it only when
                // bakUse2 contains 24 or 48, with 24 checked first.
                string t = "GETDATE()";
                if (bakUse2.Contains("24"))
                {
                    t = "DATEADD(dd, 1, GETDATE())";
                }
                else
                {
                    if (bakUse2.Contains("48"))
                    {
                        t = "DATEADD(dd, 2, GETDATE())";
                    }
                    else
                    {
                        t = "GETDATE()";
                    }
                }
                //修改订单信息
                string updateSql = "update NEW_Order set PhotoNumber=" + num + ",NegativeNumber=" + NegativeNumber + ",PostFees=" + FreightTotalPrice + ",PhotoTotalSum=" + phoneTotalPrice + ", OrderTotalFees=" + price + ",orderState='" + EscapeSql(orderState) + "', OrderDate=GETDATE()," +
                            "CompleteDate=" + t + "   where OrderID ='" + EscapeSql(orderid) + "'";
                WebClientService s = new WebClientService();
                // Sent through upDateData; no row count is checked, so an unknown order ID passes
                // without error.
                XmlDocument xmldocument = s.upDateData(updateSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        // Remote error text becomes the exception message.
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // Passed through unchanged.
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the cause as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        public void CancleOrder(string userId, string orderID, float orderTotalFees)
        {
            // Cancels an order by OrderID: it zeroes its photo and negative counts and every fee
            // column, and sets the state to the cancel constant. The row is not deleted.
            try
            {
                //修改订单信息
                string updateSql = "update NEW_Order set PhotoNumber=0, NegativeNumber=0, PhotoTotalSum=0, ServicesFees=0, PostFees=0, " +
                "ProductFees=0, orderTotalFees=0,  orderState='" + LorlaNorConst.ORDER_STATE_CANCLE + "' where OrderID ='" + EscapeSql(orderID) + "'";
                WebClientService s = new WebClientService();
                // Errors in the reply become exceptions, and success returns nothing.
                XmlDocument xmldocument = s.upDateData(updateSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        // Raised with the remote text.
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // Passed through unchanged.
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        /// <summary>
        /// Finds the order of one user that is still in the starting state, and maps the first
        /// match onto a new Orders object. It returns null when the user has none.
        /// </summary>
        public Orders SelectFalseOrder(String userid)
        {
            try
            {
                Orders orders = null;
                // Both filters must hold: the escaped user ID and the starting-state constant.
                // When several orders match, only the first row of the reply is used.
                string findSql = "select *  from NEW_Order where UserID ='"+EscapeSql(userid)+"'  and  OrderState ='" + LorlaNorConst.ORDER_STATE_STARTING + "'";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(findSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode xmlnode = xmldocument.SelectSingleNode("/DataInfo/object");
                        if(xmlnode!=null)
                        {
                            orders = new Orders();
                            // Dates go through Convert.ToDateTime, so an empty OrderDate or
                            // CompleteDate throws a FormatException, and the call fails through
                            // the general catch.
                            orders.OrderDate = Convert.ToDateTime(xmlnode.SelectSingleNode("OrderDate").InnerText);
                            orders.OrderID = xmlnode.SelectSingleNode("OrderID").InnerText;
                            orders.OrderGUID = xmlnode.SelectSingleNode("OrderGUID").InnerText;
                            orders.OrderState = xmlnode.SelectSingleNode("OrderState").InnerText;
                            // The BakUse fields are copied as raw text; BakUse2 keeps the 24/48
                            // marker that InsertOrders and UpdateOrderThree turn into a completion
                            // date.
                            orders.BakUse1 = xmlnode.SelectSingleNode("BakUse1").InnerText;
                            orders.BakUse2 = xmlnode.SelectSingleNode("BakUse2").InnerText;
                            orders.BakUse3 = xmlnode.SelectSingleNode("BakUse3").InnerText;
                            orders.BakUse4 = xmlnode.SelectSingleNode("BakUse4").InnerText;
                            orders.BakUse5 = xmlnode.SelectSingleNode("BakUse5").InnerText;
                            orders.ClippingModel = xmlnode.SelectSingleNode("ClippingModel").InnerText;
                            orders.CompleteDate = Convert.ToDateTime(xmlnode.SelectSingleNode("CompleteDate").InnerText);
                            orders.ContactPhone = xmlnode.SelectSingleNode("ContactPhone").InnerText;
                            orders.CustomerName = xmlnode.SelectSingleNode("CustomerName").InnerText;
                            orders.CustomerRemark = xmlnode.SelectSingleNode("CustomerRemark").InnerText;
                            orders.DeliverAddress = xmlnode.SelectSingleNode("DeliverAddress").InnerText;
                            orders.Email = xmlnode.SelectSingleNode("Email").InnerText;
                            // The count fields must parse as int and the fee fields as float in
                            // the current culture; an empty cell fails the whole mapping.
                            orders.NegativeNumber = int.Parse(xmlnode.SelectSingleNode("NegativeNumber").InnerText);
                            orders.OrderTotalFees = float.Parse(xmlnode.SelectSingleNode("OrderTotalFees").InnerText);
                            orders.PhotoNumber = int.Parse(xmlnode.SelectSingleNode("PhotoNumber").InnerText);
                            orders.PhotoTotalSum = float.Parse(xmlnode.SelectSingleNode("PhotoTotalSum").InnerText);
                            orders.PostCode = xmlnode.SelectSingleNode("PostCode").InnerText;
                            orders.PostFees = float.Parse(xmlnode.SelectSingleNode("PostFees").InnerText);
                            orders.PostModel = xmlnode.SelectSingleNode("PostModel").InnerText;
                            orders.ProductFees = float.Parse(xmlnode.SelectSingleNode("ProductFees").InnerText);
                            orders.ServicesFees = float.Parse(xmlnode.SelectSingleNode("ServicesFees").InnerText);
                            // OrderNum is read here although InsertOrders never sends it, so its
                            // value comes from the remote side.
                            orders.OrderNum = xmlnode.SelectSingleNode("OrderNum").InnerText;
                            orders.UserID = xmlnode.SelectSingleNode("UserID").InnerText;
                            return orders;
                        }
                    }
                }
                // Reached when no order is in the starting state.
                return null;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

        //获取订单信息
        public Orders getOrder(string orderID)
        {
            // Loads one order by OrderID with the same field mapping as SelectFalseOrder; both
            // mappings have to change together if a column is added. It returns null when the ID
            // is unknown.
            try
            {
                Orders orders = null;
                // The ID is escaped and compared as a quoted string literal.
                string findSql = "select *  from NEW_Order where OrderID ='"+EscapeSql(orderID)+"'";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(findSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNode xmlnode = xmldocument.SelectSingleNode("/DataInfo/object");
                        if(xmlnode!=null)
                        {
                            orders = new Orders();
                            // Empty date texts throw here, as in SelectFalseOrder, and are wrapped
                            // below.
                            orders.OrderDate = Convert.ToDateTime(xmlnode.SelectSingleNode("OrderDate").InnerText);
                            orders.OrderID = xmlnode.SelectSingleNode("OrderID").InnerText;
                            orders.OrderGUID = xmlnode.SelectSingleNode("OrderGUID").InnerText;
                            orders.OrderState = xmlnode.SelectSingleNode("OrderState").InnerText;
                            orders.BakUse1 = xmlnode.SelectSingleNode("BakUse1").InnerText;
                            orders.BakUse2 = xmlnode.SelectSingleNode("BakUse2").InnerText;
                            orders.BakUse3 = xmlnode.SelectSingleNode("BakUse3").InnerText;
                            orders.BakUse4 = xmlnode.SelectSingleNode("BakUse4").InnerText;
                            orders.BakUse5 = xmlnode.SelectSingleNode("BakUse5").InnerText;
                            orders.ClippingModel = xmlnode.SelectSingleNode("ClippingModel").InnerText;
                            orders.CompleteDate = Convert.ToDateTime(xmlnode.SelectSingleNode("CompleteDate").InnerText);
                            orders.ContactPhone = xmlnode.SelectSingleNode("ContactPhone").InnerText;
                            orders.CustomerName = xmlnode.SelectSingleNode("CustomerName").InnerText;
                            orders.CustomerRemark = xmlnode.SelectSingleNode("CustomerRemark").InnerText;
                            orders.DeliverAddress = xmlnode.SelectSingleNode("DeliverAddress").InnerText;
                            orders.Email = xmlnode.SelectSingleNode("Email").InnerText;
                            // int.Parse and float.Parse apply the same format rules as
                            // SelectFalseOrder.
                            orders.NegativeNumber = int.Parse(xmlnode.SelectSingleNode("NegativeNumber").InnerText);
                            orders.OrderTotalFees = float.Parse(xmlnode.SelectSingleNode("OrderTotalFees").InnerText);
                            orders.PhotoNumber = int.Parse(xmlnode.SelectSingleNode("PhotoNumber").InnerText);
                            orders.PhotoTotalSum = float.Parse(xmlnode.SelectSingleNode("PhotoTotalSum").InnerText);
                            orders.PostCode = xmlnode.SelectSingleNode("PostCode").InnerText;
                            orders.PostFees = float.Parse(xmlnode.SelectSingleNode("PostFees").InnerText);
                            orders.PostModel = xmlnode.SelectSingleNode("PostModel").InnerText;
                            orders.ProductFees = float.Parse(xmlnode.SelectSingleNode("ProductFees").InnerText);
                            orders.ServicesFees = float.Parse(xmlnode.SelectSingleNode("ServicesFees").InnerText);
                            orders.OrderNum = xmlnode.SelectSingleNode("OrderNum").InnerText;
                            orders.UserID = xmlnode.SelectSingleNode("UserID").InnerText;
                            // Only the first row is used; OrderID is expected to match at most one
                            // order.
                            return orders;
                        }
                    }
                }
                // An unknown order ID gives null.
                return null;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the cause as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }
        /// <summary>
        /// Loads every picture of one order, keyed by the OrderGUID that InsertOrders stamped on
        /// each picture, sorted by their Remarks1 upload state. Unlike most list methods here, it
        /// returns an empty list, not null, when there are no rows.
        /// </summary>
        public IList<Picture> SelectPictureByOrderGUIId(String OrderGUIId)
        {
            try
            {
                // Created before the query, so a caller always gets a list object back on success.
                IList<Picture> UploadingPhotos = new List<Picture>();  //获取订单图片集合

                // ORDER BY Remarks1 sorts by the state text, which groups pictures of the same
                // upload state together.
                string findSql = "select PhotoID,PhotoSize,FormatID,Inch,Number,Price,FileName,OrderGUID,SendDate,Path,Total,Remarks0,Remarks1,Remarks2,Remarks3 " +
                        " from NEW_Phone where orderGUID ='" + EscapeSql(OrderGUIId) + "' order by Remarks1";
                
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(findSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList xmlnode = xmldocument.SelectNodes("/DataInfo/object");
                        if(xmlnode.Count>0)
                        {
                            foreach(XmlNode row in xmlnode)
                            { 
                                Picture tempPicture = new Picture();
                                tempPicture.PhoneID = row.SelectSingleNode("PhotoID").InnerText;
                                // PhotoSize is parsed as long because it holds a file size; Number
                                // as int, and Price and Total as floats in the current culture.
                                tempPicture.PhoneSize = long.Parse(row.SelectSingleNode("PhotoSize").InnerText);
                                tempPicture.FormatType = row.SelectSingleNode("FormatID").InnerText;
                                tempPicture.Inch = row.SelectSingleNode("Inch").InnerText;
                                tempPicture.Number = int.Parse(row.SelectSingleNode("Number").InnerText);
                                tempPicture.Price = float.Parse(row.SelectSingleNode("Price").InnerText);
                                tempPicture.FileName = row.SelectSingleNode("FileName").InnerText;
                                tempPicture.OrderGUID = row.SelectSingleNode("OrderGUID").InnerText;
                                // The stored text is read as UTC, matching the ToUniversalTime
                                // written by InsertOrders, and DateTime.Parse returns it converted
                                // to local time. A null format provider means the current culture.
                                tempPicture.SendDate = DateTime.Parse(row.SelectSingleNode("SendDate").InnerText, null, System.Globalization.DateTimeStyles.AssumeUniversal);
                                tempPicture.PicPath = row.SelectSingleNode("Path").InnerText;
                                tempPicture.Total = float.Parse(row.SelectSingleNode("Total").InnerText);
                                tempPicture.Remarks0 = row.SelectSingleNode("Remarks0").InnerText;
                                tempPicture.Remarks1 = row.SelectSingleNode("Remarks1").InnerText;
                                // Pictures still in the not-uploaded state get a Remarks3 message
                                // made of the raw SendDate text with a fixed suffix appended. For
                                // every other state, Remarks3 is not filled from the reply.
                                if(row.SelectSingleNode("Remarks1").InnerText==LorlaNorConst.UPLOAD_STATE_NOUPLOAD)//未上传
                                {
                                    tempPicture.Remarks3 = row.SelectSingleNode("SendDate").InnerText + "上传失败";
                                }
                                tempPicture.Remarks2 = row.SelectSingleNode("Remarks2").InnerText;
                                // Each row gives one Picture, kept in the order the query returns
                                // them.
                                UploadingPhotos.Add(tempPicture);
                            }
                        }
                    }
                }
                // Empty or filled, never null, once no exception was thrown.
                return UploadingPhotos;
             }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // One malformed row fails the whole load.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
           
        }

        /// <summary>
        /// Deletes the pictures of one order that never finished uploading: rows whose Remarks1 is
        /// the not-uploaded, starting, check or file-not-found state. Pictures in any other state,
        /// such as the success state set by UpdatePhotoInfo, are kept.
        /// </summary>
        public void batchDeletePic(string orderid)
        {
            try
            {
                // batchUpdateData takes a list of statements; here the list holds a single delete.
                List<string> deleteSql = new List<string>();
                // The argument is compared with the orderguid column, so the value to pass is the
                // picture's OrderGUID. The four state constants are joined with OR inside
                // parentheses, so the order filter applies to all of them.
                deleteSql.Add("delete from New_phone where orderguid='" + EscapeSql(orderid) + "' and (remarks1='" + LorlaNorConst.UPLOAD_STATE_NOUPLOAD + "' or remarks1='" + LorlaNorConst.UPLOAD_STATE_STARTING
                                                + "' or remarks1='" + LorlaNorConst.UPLOAD_STATE_CHECK + "' or remarks1='" + LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND + "')");

                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.batchUpdateData(deleteSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        // A remote error becomes an exception; deleting zero rows does not.
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // Passed through unchanged.
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }

        }

        /// <summary>
        /// 获取账户是否处于冻结状态
        /// </summary>
        public  bool GetDongJieState(string username)
        {
            // Returns true when the named customer has a non-empty BakUse2 and an AccountTerm
            // later than the server's current time. An empty user name gives false without any
            // remote call; a null one still runs the query, because null is not equal to the empty
            // string.
            try
            {
                if (username == "")
                {
                    return false;
                }
                // AccountTerm>getdate() drops customers whose term has passed or is NULL, so for
                // them the result is always false, whatever BakUse2 holds.
                string deleteSql = "select BakUse2 from JRJC_Customer where username='" + EscapeSql(username) + "' and AccountTerm>getdate()";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(deleteSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList nodes = xmldocument.SelectNodes("/DataInfo/object");
                        if (nodes.Count > 0)
                        {
                            // Any non-empty BakUse2 counts, including 0, which differs from
                            // GetUserInfo, where only the text 1 sets the overdue flag.
                            if (nodes[0].SelectSingleNode("BakUse2").InnerText != "")
                            {
                                return true;
                            }
                        }
                    }
                }
                // No matching row, or an empty BakUse2, gives false.
                return false;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }
        /// <summary>
        /// 获取是否当日用户所有格式的订单总额是否超限
        /// </summary>
        public Dictionary<string,string> GetDayFormat(string userId)
        {
            // Adds up, per FormatID, the picture Number of all this user's orders dated within the
            // last day and not cancelled. It returns a map from FormatID text to total text, empty
            // when there is nothing to count; any comparison against a limit is left to the
            // caller.
            try
            {
                Dictionary<string,string> dict = new Dictionary<string,string>();
                // The window is orderdate > now minus one day and <= now, both on the server
                // clock. The inner join matches NEW_Phone.OrderGUID against the order's OrderID
                // column. For example, two such orders with 3 and 5 pictures of format 7 give one
                // row, 7 and 8.
                string selectSql = "SELECT NEW_Phone.FormatID, SUM(NEW_Phone.Number) AS imgcount "+
                                    "FROM NEW_Phone INNER JOIN  "+
                                    "    (SELECT *  "+
                                    "         FROM new_order " +
                                    "        WHERE orderdate <= getdate() AND orderdate > DATEADD(dd, -1, GETDATE()) AND userid = '" + EscapeSql(userId) + "' AND OrderState <> '" + LorlaNorConst.ORDER_STATE_CANCLE + "') t1 ON NEW_Phone.OrderGUID = t1.OrderID " +
                                    "GROUP BY NEW_Phone.FormatID";
                WebClientService s = new WebClientService();
                XmlDocument xmldocument = s.selectData(selectSql);
                if (null == xmldocument)
                {
                    throw new ExecuteSQLException("无法读取远程数据，返回空值！");
                }
                else
                {
                    XmlNode errorNode = xmldocument.SelectSingleNode("/DataInfo/error");
                    if (null != errorNode)
                    {
                        throw new ExecuteSQLException(errorNode.InnerText);
                    }
                    else
                    {
                        XmlNodeList nodes = xmldocument.SelectNodes("/DataInfo/object");
                        // GROUP BY yields one row per FormatID, so each key arrives once, and
                        // Dictionary.Add does not meet a duplicate key.
                        foreach (XmlNode row in nodes)
                        {
                            // A group with an empty FormatID is left out, so it never becomes a
                            // key.
                            if(row.SelectSingleNode("FormatID").InnerText!="")
                            {
                                // Both key and total stay as strings, so callers have to parse
                                // imgcount themselves.
                                dict.Add(row.SelectSingleNode("FormatID").InnerText,row.SelectSingleNode("imgcount").InnerText);
                            }
                        }
                    }
                }
                // An empty dictionary means no counted pictures today, not a failure.
                return dict;
            }
            catch (ExecuteSQLException e)
            {
                throw e;
            }
            catch (Exception err)
            {
                // Wrapped with the original exception as inner exception.
                throw new ExecuteSQLException("远程读取数据出现错误：" + err.Message, err);
            }
        }

      }
}
