/*
 * Uploads local files to an FTP server with FtpWebRequest, resumes partial uploads and reports
 * progress through the UpLoadChange event. The constructor takes host and login from
 * configuration, or from LorlaNorService's system record when any of the three is empty.
 * UploadFile lists the target directory and parses it into FileStruct records. If a shorter copy
 * already exists, it hands off to AppendFileOnServer; otherwise it sends the file with STOR
 * through CopyDataToDestination. Both copy loops share picture, currentLength, lengthTotal and
 * startTime to report progress and speed, and stop once the UploadPictureItem's IsStart is false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Web;
using System.Globalization;
using System.Text.RegularExpressions;
using LorlaNor.controls;
using LorlaNor.dataService;

namespace LorlaNor.utils
{
    // 文件上传服务
    public sealed class FtpClientService
    {
        /// <summary>
        /// These four are static, so each constructor call overwrites host, port and login for
        /// every instance.
        /// </summary>
        public static string servername = null;
        public static string serverpwd = null;
        private static string ftpserverport = "";
        private static string ftpserverip = "";
        private NetworkCredential certificate;
        /// <summary>
        /// Bytes sent since the last speed sample; it is reset to zero each time speed4Second is
        /// recomputed.
        /// </summary>
        public long lengthTotal = 0;
        /// <summary>
        /// Position reached in the file, read by UpLoadChange listeners as progress.
        /// </summary>
        public long currentLength = 0;
        public event UploadChangeEventHandler UpLoadChange;
        /// <summary>
        /// Tick count, in 100 ns units, of the last speed sample; each sample moves it to the
        /// current time.
        /// </summary>
        public long startTime ;
        /// <summary>
        /// Last measured speed in KB per second, truncated to one decimal place.
        /// </summary>
        public decimal speed4Second = 0 ;
        /// <summary>
        /// The UploadPictureItem of the current upload; the copy loops cast it to read IsStart and
        /// pass it back in each UpLoadEventArgs.
        /// </summary>
        private object picture;
        public FtpClientService() {
            // The port always comes from configuration, while host, name and password are switched
            // to the system record together if any one of them is empty.
            string configServerip = LorlaNorUtils.getConfiguration().ftpserverip;
            string configServername = LorlaNorUtils.getConfiguration().servername;
            string serverwpwd = LorlaNorUtils.getConfiguration().serverwpwd;
            ftpserverport = LorlaNorUtils.getConfiguration().ftpserverport;

            if(configServerip.Equals("") || configServername.Equals("") || serverwpwd.Equals("")){
                 ftpserverip = LorlaNorService.getInstance().GetSys().Hostip;
                 servername=LorlaNorService.getInstance().GetSys().Hostusername;
                 serverpwd=LorlaNorService.getInstance().GetSys().Hostpassword;
           
            }
            else
            {
                ftpserverip = configServerip;
                servername = configServername;
                serverpwd = serverwpwd;
            }
            // Built once here, so later changes to servername or serverpwd do not reach this
            // instance's requests.
            certificate = new NetworkCredential(servername, serverpwd);
        
        }

        public String Ftpserverport
        {
            get { return ftpserverport; }
            set { ftpserverport = value; }
        }


        public String Ftpserverip
        {
            get { return ftpserverip; }
            set { ftpserverip = value; }
        }


        /// <summary>
        /// Makes a binary, passive-mode request with no timeout and no keep-alive; it uses the
        /// proxy from LorlaNorUtils when one is returned, otherwise none. Every request is recorded
        /// in requestList so stop can reach it.
        /// </summary>
        private FtpWebRequest CreateFtpWebRequest(Uri uri, string method)
        {
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(uri);
            ftp.Proxy = null;
            ftp.Credentials = certificate;
            ftp.KeepAlive = false;
            ftp.UseBinary = true;
            ftp.UsePassive = true;
            ftp.Method = method;
            ftp.Timeout =-1;
            requestList.Add(ftp);
            WebProxy wp = LorlaNorUtils.getFtpProxy();
            if (wp != null)
            {
                ftp.Proxy = wp;
            }
            return ftp;
        }

        /// <summary>
        /// Tries to end each recorded request by closing its request stream and its response,
        /// ignoring any exception, then empties the shared list.
        /// </summary>
        public static void stop() {
            if (requestList != null && requestList.Count > 0)
            {
                foreach (FtpWebRequest request in requestList) {
                    try
                    {
                        request.GetRequestStream().Close();
                        request.GetResponse().Close();
                    }
                    catch (Exception) { }
                }
                requestList.Clear();
            }
        }

        public delegate void UploadChangeEventHandler(object sender, UpLoadEventArgs e);

        /// <summary>
        /// Static, so it collects requests from all instances and stop clears them together.
        /// </summary>
        private static List<FtpWebRequest> requestList = new List<FtpWebRequest>();
        #region 文件上传
        /// <summary>
        /// Returns true after a full STOR upload, or AppendFileOnServer's result when resuming.
        /// Throws FileNotFoundException when the source file is missing.
        /// </summary>
        public bool UploadFile(object picture2, string sourceFile, Uri destinationPath, string newfilename)
        {
            picture = picture2;
            string Newfile = HttpUtility.UrlEncode(newfilename);
            // UrlEncode writes spaces as '+', which a URI path reads as a literal plus, so they
            // become %20; e.g. 'a b.jpg' becomes 'a%20b.jpg'. The unencoded name is still used to
            // match the listing.
            Newfile = Newfile.Replace("+", "%20");
            FileInfo info = new FileInfo(sourceFile);
            int offSet = 0;
            if (!info.Exists)
            {
                throw new FileNotFoundException(sourceFile + "不存在。");
            }
            // Lists the destination directory; null means no entry of that name exists there yet.
            FileStruct file = GetFile(destinationPath.AbsoluteUri, newfilename);
            #region 断点续传
            if (file != null)
            {
                long size = file.size;
                // A shorter remote file is resumed from its size, e.g. 3000 of 10000 bytes resumes
                // at byte 3000.
                if (size < info.Length)
                {
                    return AppendFileOnServer(picture, sourceFile, destinationPath, (int)size, Newfile);
                }
                // A remote file at least as long as the local one only sets currentLength, and
                // execution continues to the full STOR upload below.
                currentLength = file.size;
            }
            #endregion
            Stream stm = null;
            FileStream fs = null;
            WebResponse wr = null;
            try
            {
                Uri uri = new Uri(destinationPath.AbsoluteUri + "/" + Newfile);
                FtpWebRequest req = CreateFtpWebRequest(uri, "STOR");
                // offSet is zero here, so STOR writes the remote file from its start.
                req.ContentOffset = offSet;
                stm = req.GetRequestStream();
                fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
                offSet = CopyDataToDestination(fs, stm, offSet);
                // The request stream must be closed before GetResponse so the transfer completes
                // and the server's reply can be read.
                stm.Close();
                fs.Close();
                wr = req.GetResponse();
                wr.Close();
            }
            finally
            {
                // Repeats the closes so an exception in the try still releases the file and the
                // connection; errors from a second close are ignored.
                if (stm != null)
                {
                    try
                    {
                        stm.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                if (fs != null)
                {
                    try
                    {
                        fs.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                try
                {
                    if (wr != null)
                    {
                        wr.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
            return true;
        }
        #endregion

        #region 文件断点续传
        /// <summary>
        /// Sends the local file with APPE, passing over the first leng bytes the server already
        /// holds. pictureP must be an UploadPictureItem, because it is cast directly and its
        /// IsStart flag controls the loop. The file is read from its start in 3 KB blocks and only
        /// the part past leng is written.
        /// </summary>
        public bool AppendFileOnServer(object pictureP, string sourceFile, Uri destinationPath,
            int  leng , string Newfile)
        {
            picture = pictureP;
            UploadPictureItem uploadPictureItem = ((UploadPictureItem)pictureP);
            Stream requestStream = null;
            FileStream fileStream = null;
            FtpWebResponse response = null;
            FtpWebRequest request = null;
            try
            {
                FileInfo fileInfo = new FileInfo(sourceFile);

                if (!fileInfo.Exists)
                {
                    throw new FileNotFoundException(sourceFile + "不存在。");
                }
                Uri uri = new Uri(destinationPath.AbsoluteUri + "/" + Newfile);
                request = CreateFtpWebRequest(uri, "APPE");
                requestStream = request.GetRequestStream();
                fileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
                int bufferLength = 1024 * 3;
                int content_len = 0;
                int total_len = (int)fileStream.Length;
                byte[] b1 = new byte[bufferLength];
                currentLength = leng;
                int num = fileStream.Read(b1, 0, bufferLength);
               while (num != 0 && uploadPictureItem.IsStart)
               {
                   content_len += num;
                   // Progress never drops below the resume point, even while the already-sent
                   // blocks are being read.
                   currentLength = Math.Max(content_len, leng);
                    // Blocks lying wholly within the first leng bytes are read but not sent.
                    if (content_len > leng)
                    {
                        // Since num is at most bufferLength, this block starts after leng and is
                        // sent whole.
                        if (content_len - leng>bufferLength)
                        {
                            requestStream.Write(b1, 0, num);
                            lengthTotal += num;
                        }
                        else
                        {
                            // When the whole file fits in one buffer the block starts at zero, so
                            // leng itself is the offset into the buffer.
                            if (total_len < bufferLength)
                            {
                                requestStream.Write(b1, leng, content_len - leng);
                            }
                            else
                            {
                                // Example: leng 4000, second block with num 3072 ends at
                                // content_len 6144, so blockStart is 3072 and the write sends the
                                // 2144 bytes from buffer index 928.
                                int blockStart = content_len - num;
                                requestStream.Write(b1, leng - blockStart, content_len - leng);
                                lengthTotal += content_len - leng;
                            }
                        }

                    }
                   num=fileStream.Read(b1, 0, bufferLength);
                    long now =System.DateTime.Now.Ticks;
                    // A speed sample is taken after every block with any elapsed time, not once a
                    // second as in CopyDataToDestination.
                    if(now-startTime>0)
                    {
                        decimal seconds ;
                       seconds = Convert.ToDecimal(now - startTime)/TimeSpan.TicksPerSecond ;
                      
                       // lengthTotal / 1024 is whole-kilobyte long division, e.g. 10000 bytes over
                       // 2 s gives 9 / 2 = 4.5 KB/s.
                       decimal speed = seconds == 0.0m ? 0.0m : Convert.ToDecimal(lengthTotal / 1024) / seconds;
                        speed4Second = Math.Truncate(speed * 10) / 10;
                        System.Console.WriteLine(speed4Second);
                        lengthTotal = 0;
                        startTime = now;
                    }
                   // Raised after each block so listeners can read currentLength and speed4Second.
                   onUpLoadChange(new UpLoadEventArgs(picture));
                   if (!uploadPictureItem.IsStart)
                    {
                        break;
                    }
                }
                fileStream.Close();
                requestStream.Close();
                // Getting the response completes the APPE command; true is returned only if this
                // does not throw.
                response = (FtpWebResponse)request.GetResponse();
                response.Close();
                System.Console.WriteLine("Append status: {0}", response.StatusDescription);
                return true;
            }
            catch (Exception e)
            {
                // Logs the message and rethrows the original exception, while finally still
                // releases the streams.
                System.Console.WriteLine(e.Message);
                throw;
            }
            finally
            {

                if (requestStream != null)
                {
                    try { requestStream.Close(); }
                    catch (Exception)
                    {
                    }
                } 
                if (fileStream != null) {
                    try { fileStream.Close(); }
                    catch (Exception)
                    {
                    }
                }
                if (response != null)
                {
                    try
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        #region 复制数据到服务器
        /// <summary>
        /// Copies the source to the request stream in 3 KB blocks and raises UpLoadChange after
        /// each block. Speed is sampled at most once a second, and the copy stops early when
        /// IsStart turns false. UploadFile passes offSet 0, so the first Read fills the buffer from
        /// index 0. The returned offSet is zero once the source is exhausted.
        /// </summary>
        private int CopyDataToDestination(Stream sourceStream, Stream destinationStream, int offSet)
        {
            UploadPictureItem uploadPictureItem = ((UploadPictureItem)picture);
            int bufferLength = 1024 * 3;
            int totalByte = 0;
            int total = (int)sourceStream.Length;
            int frontByte = total - offSet;
            byte[] buffer = new byte[bufferLength];
            int num = sourceStream.Read(buffer, offSet, bufferLength);
            // Progress restarts at zero, replacing any size taken from an existing remote file.
            currentLength = 0;
            while (num != 0 && uploadPictureItem.IsStart)
            {
                currentLength += num;
                destinationStream.Write(buffer, 0, num);
                totalByte += num;
                lengthTotal += num;
                num = sourceStream.Read(buffer, 0, bufferLength);
                frontByte -= num;
                offSet = num == 0 ? 0 : (total - frontByte);
                long now = System.DateTime.Now.Ticks;
                // Example: 20000 bytes over 1.5 s gives 19 / 1.5 = 12.66..., truncated to 12.6.
                if (now - startTime > TimeSpan.TicksPerSecond)
                {
                    decimal seconds;
                    seconds = Convert.ToDecimal(now - startTime) / TimeSpan.TicksPerSecond;
                    decimal speed = seconds == 0.0m ? 0.0m : Convert.ToDecimal(lengthTotal / 1024) / seconds;
                    speed4Second = Math.Truncate(speed * 10) / 10;
                    System.Console.WriteLine(speed4Second);
                    lengthTotal = 0;
                    startTime = now;
                }

                onUpLoadChange(new UpLoadEventArgs(picture));
                // Checked again after the event, so a handler that clears IsStart stops the copy
                // before the next write.
                if (!uploadPictureItem.IsStart)
                {
                    break;
                }
            }
            return offSet;
        }
        #endregion

        #region 在FTP上创建目录
        /// <summary>
        /// Sends MKD for the full URI and closes the reply; server errors surface as exceptions
        /// from GetResponse.
        /// </summary>
        public void MakeDir(String URI)
        {
            Uri uri = new Uri(URI);
            FtpWebRequest ftp = CreateFtpWebRequest(uri, "MKD");
            FtpWebResponse response = null;
            try
            {
                response = (FtpWebResponse)ftp.GetResponse();
            }
            finally
            {
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        #endregion

        #region 检测当前上传文件是否中继
        /// <summary>
        /// Returns true only when the remote file is at least as long as the local one, setting
        /// currentLength to its size. A missing or shorter remote file returns false. Throws
        /// FileNotFoundException when the local file is missing.
        /// </summary>
        public Boolean checkUpLoadFile(object picture, string sourceFile, Uri destinationPath, string newfilename)
        {
            FileInfo info = new FileInfo(sourceFile);
            if (!info.Exists)
            {
                throw new FileNotFoundException(sourceFile + "不存在。");
            }
            FileStruct file = GetFile(destinationPath.AbsoluteUri, newfilename);
            #region 断点续传
            if (file != null)
            {
                long size = file.size;
                if (size < info.Length)
                {
                    return false;
                }
                else
                {
                    currentLength = file.size;
                    return true;
                }
            }
            else
            {
                return false;
            }
            #endregion
        }
        #endregion
        #region 获取当前FTP目录下面所有文件列表
        /// <summary>
        /// Sends LIST, reads the whole reply decoded with Encoding.Default and parses it with
        /// GetList. Any failure is rethrown as a WebException that carries only the message.
        /// </summary>
        public List<FileStruct> listFiles(String URI)
        {
            FtpWebResponse response = null;
            FtpWebRequest ftp = null;
            try
            {
                Uri uri = new Uri(URI);
                ftp = CreateFtpWebRequest(uri, "LIST");
                response = (FtpWebResponse)ftp.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string str = sr.ReadToEnd();
                List<FileStruct> listFileStruct = GetList(str);
                return listFileStruct;
            }
            catch (Exception ex)
            {
                throw new WebException(ex.Message);
            }
            finally
            {
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        #endregion

        #region 获取FTP目录文件列表
        /// <summary>
        /// Splits the reply on '\n' and picks one style for every line from the first recognisable
        /// one. It skips empty lines, 'total N' lines and the '.' and '..' entries; with an Unknown
        /// style the list is empty. A trailing '\r' from CRLF replies is removed by the parsers'
        /// Trim. A line that fails to parse is logged and skipped.
        /// </summary>
        public List<FileStruct> GetList(string datastring)
        {
            List<FileStruct> myListArray = new List<FileStruct>();
            string[] dataRecords = datastring.Split('\n');
            FileListStyle _directoryListStyle = GuessFileListStyle(dataRecords);
            foreach (string s in dataRecords)
            {
                try
                {
                    if (_directoryListStyle != FileListStyle.Unknown && s != "" && !new Regex("total\\s+\\d+").IsMatch(s))
                    {
                        FileStruct f = new FileStruct();
                        // The '..' placeholder makes a record that no parser fills get dropped by
                        // the name check below.
                        f.Name = "..";
                        switch (_directoryListStyle)
                        {
                            case FileListStyle.UnixStyle:
                                f = ParseFileStructFromUnixStyleRecord(s);
                                break;
                            case FileListStyle.WindowsStyle:
                                f = ParseFileStructFromWindowsStyleRecord(s);
                                break;
                        }
                        if (f.Name != "." && f.Name != "..")
                        {
                            myListArray.Add(f);
                        }
                    }
                }
                catch (Exception argumentExceptionLocal)
                {
                    Console.WriteLine(argumentExceptionLocal.Message);
                }
            }
            return myListArray;
        }
        #endregion

        #region  返回指定URI在FTP服务器上匹配的文件
        /// <summary>
        /// Returns the first entry whose name matches exactly and case-sensitively, or null; errors
        /// from listFiles propagate.
        /// </summary>
        public FileStruct GetFile(String URI, String fileName)
        {
            List<FileStruct> listFileStruct = listFiles(URI);
            foreach (FileStruct file in listFileStruct)
            {
                if (file.Name.Equals(fileName))
                {
                    return file;
                }
            }
            return null;
        }
        #endregion

        #region 获取当前目录根据文件结构扫描
        /// <summary>
        /// Tests lines in order and returns on the first match: a ten-character permission string
        /// such as '-rw-r--r--' means Unix style, and a leading 'NN-NN-NN' date means Windows
        /// style.
        /// </summary>
        private FileListStyle GuessFileListStyle(string[] recordList)
        {
            foreach (string s in recordList)
            {
                if (s.Length > 10 && Regex.IsMatch(s.Substring(0, 10), "(-|d)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)"))
                {
                    return FileListStyle.UnixStyle;
                }
                else if (s.Length > 8 && Regex.IsMatch(s.Substring(0, 8), "[0-9][0-9]-[0-9][0-9]-[0-9][0-9]"))
                {
                    return FileListStyle.WindowsStyle;
                }
            }
            return FileListStyle.Unknown;
        }
        #endregion

        #region 获取Unix样式FTP记录
        /// <summary>
        /// Expects flags, link count, owner, group, size, then a month, a day, a year or a time,
        /// and the name. After the flags it drops the link count and takes owner, group and size
        /// from successive space-separated fields.
        /// </summary>
        private FileStruct ParseFileStructFromUnixStyleRecord(string Record)
        {
            FileStruct f = new FileStruct();
            string processstr = Record.Trim();
            f.Flags = processstr.Substring(0, 10);
            f.IsDirectory = (f.Flags[0] == 'd');
            processstr = (processstr.Substring(11)).Trim();
            _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);   //跳过一部分
            f.Owner = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            f.Group = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            String _fileSize = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            f.Size = long.Parse(_fileSize);
            String _date = (processstr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))[2];
            if (_date.IndexOf(":") >= 0)   //such as: 09:20
            {   //this is not a bug because the file is always not in the future
                // A time in place of the year marks a recent entry, so it is replaced by the
                // current year before parsing.
                processstr = processstr.Replace(_date, DateTime.Now.Year.ToString());
            }
            // Searching from index 8 passes over the spaces inside month and day, so the cut falls
            // after the year. The time of day is dropped, and the rest, spaces included, is the
            // name.
            f.CreateTime = DateTime.Parse(_cutSubstringFromStringWithTrim(ref processstr, ' ', 8));
            f.Name = processstr;   //最后就是名称
            return f;
        }
        #endregion

        #region 获取Windows样式的FTP记录
        /// <summary>
        /// Expects an 8-character date, a 7-character time such as '09:20AM', then '&lt;DIR&gt;' or
        /// a size, then the name. Date and time are parsed with en-US rules, and Size is left unset
        /// for directories.
        /// </summary>
        private FileStruct ParseFileStructFromWindowsStyleRecord(string Record)
        {
            FileStruct f = new FileStruct();
            string processstr = Record.Trim();
            string dateStr = processstr.Substring(0, 8);
            processstr = (processstr.Substring(8, processstr.Length - 8)).Trim();
            string timeStr = processstr.Substring(0, 7);
            processstr = (processstr.Substring(7, processstr.Length - 7)).Trim();
            DateTimeFormatInfo myDTFI = new CultureInfo("en-US", false).DateTimeFormat;
            myDTFI.ShortTimePattern = "t";
            f.CreateTime = DateTime.Parse(dateStr + " " + timeStr, myDTFI);
            if (processstr.Substring(0, 5) == "<DIR>")
            {
                f.IsDirectory = true;
                processstr = (processstr.Substring(5, processstr.Length - 5)).Trim();
            }
            else
            {
                string[] strs = processstr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                f.Size = long.Parse(strs[0]);
                processstr = (processstr.Substring(strs[0].Length)).Trim();
                f.IsDirectory = false;
            }
            f.Name = processstr;
            return f;
        }
        #endregion

        #region 按照一定的规则进行字符串截取
        /// <summary>
        /// Returns the text before the first c at or after startIndex and leaves s holding the
        /// trimmed rest, e.g. 'owner group 1024' returns 'owner' and leaves 'group 1024'. When c is
        /// absent, Substring throws, and GetList skips that line.
        /// </summary>
        private string _cutSubstringFromStringWithTrim(ref string s, char c, int startIndex)
        {
            int pos1 = s.IndexOf(c, startIndex);
            string retString = s.Substring(0, pos1);
            s = (s.Substring(pos1)).Trim();
            return retString;
        }
        #endregion


        /// <summary>
        /// Runs the handlers on the uploading thread before the copy loop continues; with no
        /// subscribers nothing happens.
        /// </summary>
        private void onUpLoadChange(UpLoadEventArgs e)
        {
            

            if (UpLoadChange != null)
                UpLoadChange(this, e);
        }
    }
}
