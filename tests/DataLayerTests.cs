/*
 * Tests the data layer without any forms: login through the LorlaNorService singleton, how DataDAL
 * reports an error answer versus an unreachable server, parsing of Unix and Windows FTP listings,
 * choosing the FTP server from settings, and order weights. Tests that change the shared
 * configuration object restore it in finally, so later tests do not inherit a changed address or
 * host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LorlaNor.dataService;
using LorlaNor.utils;
using Xunit;

namespace LorlaNor.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void LoginGivesUserBackAndNullOnWrongPassword()
        {
            // demouser/demo123 is an account the data service knows, and each field of the
            // returned User is checked against its stored record.
            User user = LorlaNorService.getInstance().UserLogin("demouser", "demo123");
            Assert.Equal("C0001", user.CustomerID);
            Assert.Equal("张三", user.CustomerName);
            Assert.Equal("建国路 88 号", user.Adress);
            Assert.Equal(2035, user.AccountTerm.Year);
            Assert.False(user.AccountOverdueFlag);
            // An overdue account still logs in and returns a User; only the flag tells it apart.
            Assert.True(LorlaNorService.getInstance().UserLogin("frozenuser", "demo123").AccountOverdueFlag);
            Assert.Null(LorlaNorService.getInstance().UserLogin("demouser", "wrong"));
        }

        [Fact]
        public void ErrorAnswerEndsInExecuteSQLException()
        {
            // NaN 写进 SQL 后数据服务答 <error>
            ExecuteSQLException e = Assert.Throws<ExecuteSQLException>(() => new DataDAL().UpdateBalance("nobody", float.NaN));
            // A null inner exception marks an error answer from the service, unlike the connection
            // failure below, which wraps NetConnectException.
            Assert.Null(e.InnerException);
        }

        [Fact]
        public void NoServerEndsInExecuteSQLException()
        {
            ApplicationConfig config = LorlaNorUtils.getConfiguration();
            string url = config.WEB_URL;
            try
            {
                // Nothing listens on port 1 of the loopback address, so the request cannot
                // connect.
                config.WEB_URL = "http://127.0.0.1:1";
                ExecuteSQLException e = Assert.Throws<ExecuteSQLException>(() => new DataDAL().GetUserInfo("demouser", "demo123"));
                Assert.IsType<NetConnectException>(e.InnerException);
            }
            finally
            {
                config.WEB_URL = url;
            }
        }

        [Fact]
        public void GetListReadsUnixAndWindowsListings()
        {
            FtpClientService ftp = new FtpClientService();
            // The leading total line must not become an entry, and names keep their inner spaces
            // and Chinese text; both the time form (10:20) and the year form (2024) of the date
            // column appear.
            List<FileStruct> unix = ftp.GetList("total 2\r\ndrwxr-xr-x   2 lorlanor ftp      4096 May 05 10:20 5寸 x 1\r\n"
                + "-rw-r--r--   1 lorlanor ftp     12345 Jan 05  2024 a b.jpg\r\n");
            Assert.Equal(2, unix.Count);
            Assert.True(unix[0].isDirectory);
            Assert.Equal("5寸 x 1", unix[0].name);
            Assert.Equal("a b.jpg", unix[1].Name);
            Assert.Equal(12345, unix[1].size);

            // Windows-style lines mark folders with <DIR> in place of a size.
            List<FileStruct> windows = ftp.GetList("05-05-24  10:20AM       <DIR>          5寸 x 1\r\n05-05-24  10:21AM                12345 a b.jpg\r\n");
            Assert.Equal(2, windows.Count);
            Assert.True(windows[0].isDirectory);
            Assert.Equal("5寸 x 1", windows[0].Name);
            Assert.False(windows[1].IsDirectory);
            Assert.Equal("a b.jpg", windows[1].Name);
            Assert.Equal(12345, windows[1].size);
        }

        [Fact]
        public void FtpServerComesFromSettingsWhenAllAreGiven()
        {
            ApplicationConfig config = LorlaNorUtils.getConfiguration();
            try
            {
                config.ftpserverip = "localhost";
                config.servername = config.serverwpwd = "lorlanor";
                Assert.Equal("localhost", new FtpClientService().Ftpserverip);
            }
            finally
            {
                // Resets to empty strings, so the test assumes all three settings start empty.
                config.ftpserverip = config.servername = config.serverwpwd = "";
            }
        }

        [Fact]
        public void OrderWeightCountsAllOrUploadedPhotos()
        {
            Orders order = new Orders();
            order.addPicture(new Picture { FormatID = 1, Number = 2, Remarks1 = LorlaNorConst.UPLOAD_STATE_SUCCESS });
            order.addPicture(new Picture { FormatID = 3, Number = 1, Remarks1 = LorlaNorConst.UPLOAD_STATE_NOUPLOAD });
            // 没有重量记录的格式按0计
            order.addPicture(new Picture { FormatID = 99, Number = 5, Remarks1 = LorlaNorConst.UPLOAD_STATE_SUCCESS });
            // Format 1 weighs 5 and format 3 weighs 12 per copy, so 5×2 + 12×1 = 22;
            // getUploadWeight counts only the successfully uploaded picture, giving 10.
            Assert.Equal(5 * 2 + 12 * 1, order.getWeight());
            Assert.Equal(5 * 2, order.getUploadWeight());
        }
    }
}
