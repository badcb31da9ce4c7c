/*
 * Shows an order's pictures in a banded grid, uploads them to an FTP server on several worker
 * threads, and then prices and submits the order or cancels it. The Load handler either builds the
 * picture list and starts uploading at once, or first runs a check thread that compares the list
 * with files already on the server; a second thread waits for that check and then starts the
 * upload. startUpload creates the remote directories, caches their URLs in uploadDir, and starts
 * the worker threads plus one completion thread; uploadComplate joins the workers and calls
 * checkUploadPic. All these threads share upLoadPictureList, operateState and isRunning. Each
 * worker claims a picture by setting its IsStart flag while holding a lock on the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using LorlaNor.dataService;
using LorlaNor.utils;

namespace LorlaNor.controls
{
    public partial class OrderInfoControl1 : DevExpress.XtraEditors.XtraUserControl
    {
        #region 变量
        /// <summary>
        /// 将上传照片关系列表，上传目录为键，值为上传路径
        /// </summary>
        private Dictionary<String, String> uploadDir = new Dictionary<string, string>();
        /// <summary>
        /// 订单信息
        /// </summary>
        private Orders order = null;
        /// <summary>
        /// 操作状态
        /// </summary>
        private int operateState = LorlaNorConst.UPLOAD_OPERATE_START;
        /// <summary>
        /// 程序的运转标志
        /// </summary>
        private Boolean isRunning = true;
        /// <summary>
        /// 进度条的同步对象
        /// </summary>
        private Object synsProgressObj = new Object();
        /// <summary>
        /// 进度条的同步对象
        /// </summary>
        private Object synsMarqueeProgressObj = new Object();
        /// <summary>
        /// 界面按键的同步对象
        /// </summary>
        private Object synsButtonObj = new Object();
        /// <summary>
        /// 是否是新订单
        /// </summary>
        private Boolean isNewOrder = false;
        /// <summary>
        /// 上传的图片
        /// </summary>
        private List<UploadPictureItem> upLoadPictureList = new List<UploadPictureItem>();
        /// <summary>
        /// 全部照片大小
        /// </summary>
        private long totalSize = 0;
        /// <summary>
        /// 初始化图片线程
        /// </summary>
        private System.Threading.Thread initPictureImageThread = null;
        /// <summary>
        /// 上传线程列表
        /// </summary>
        private List<System.Threading.Thread> threadList = new List<Thread>(LorlaNorUtils.getConfiguration().upLoadThread);
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sorder"></param>
        public OrderInfoControl1(Orders sorder, Boolean isNewOrder)
        {
            // Must run before anything else because every control field used below is created
            // here; the grid is only bound later, in Load.
            InitializeComponent();

            // Stores the same order object both in the service and in the local field; stopUpLoad
            // and clearData later clear the local field.
            LorlaNorService.getInstance().CurrentOrder = sorder;
            order = sorder;
            // Read once, in Load, to choose between a fresh upload and a resume check.
            this.isNewOrder = isNewOrder;
        }

        /// <summary>
        /// Runs on the UI thread. A new order goes straight to building the list and starting the
        /// upload; an existing order first goes through the background check against the server.
        /// </summary>
        private void OrderInfoControl1_Load(object sender, EventArgs e)
        {
            if (isNewOrder)
            {
                // Builds the list and starts the upload thread without comparing against files
                // already on the server.
                initOrderInfo();
            }
            else
            {
                // Returns at once; the check and the later upload both run on background threads
                // started here.
                initCheckUpload();
            }
        }

        /// <summary>
        /// 初始化订单信息
        /// </summary>
        private void initOrderInfo()
        {
            // Must come before startButton_Click, because startUpload walks upLoadPictureList to
            // create directories and the workers read the same list.
            initUploadForm();
            this.advBandedGridView1.RefreshData();
            // Called with null event args; it only starts a thread, so Load returns without
            // waiting for any FTP call.
            startButton_Click(this.startButton, null);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void clearData()
        {
            // Errors raised while stopping are swallowed so that the caches below are always
            // emptied.
            try
            {
                // Sets isRunning to false, so every loop that checks it (check thread,
                // startUpload, PictureUp) stops at its next check; it also empties the list and
                // drops the order reference.
                stopUpLoad();

                //停止初始化线程
                if (initPictureImageThread != null)
                {
                    // Pause is set before the interrupt so that workers checking operateState stop
                    // claiming pictures.
                    operateState = LorlaNorConst.UPLOAD_OPERATE_PAUSE;
                    // Thread.Interrupt only takes effect while the target thread is blocked in a
                    // sleep, wait or join; a running thread carries on until it next blocks.
                    initPictureImageThread.Interrupt();
                    // Later calls see null and skip the interrupt; stopProgress also skips its
                    // Join when it reads null.
                    initPictureImageThread = null;
                }
            }
            catch (Exception)
            {
            }
            //清楚上传路径缓存
            uploadDir.Clear();
            //清楚上传信息列表
            upLoadPictureList.Clear();
            //清楚订单关联信息
            if (order != null)
            {
                if (order.Pictures != null)
                {
                    // This is the same object the service holds as CurrentOrder, so its picture
                    // collection is emptied there as well.
                    order.Pictures.Clear();
                }
                order = null;
            }

            // The grid stays bound to the now-empty list, so the refresh clears the rows on
            // screen.
            this.advBandedGridView1.RefreshData();
        }


        /// <summary>
        /// 停止上传
        /// </summary>
        public void stopUpLoad()
        {
            // Steps run in this order: stop the loops, pause, interrupt the workers, empty the
            // list, then disconnect FTP. Any exception from the first steps is swallowed so the
            // clearing still happens.
            try
            {
                isRunning = false;
                //停止初始化线程
                if (initPictureImageThread != null && initPictureImageThread.IsAlive)
                {
                    try
                    {
                        // Errors from interrupting a thread in an unexpected state are ignored.
                        initPictureImageThread.Interrupt();
                    }
                    catch (Exception e)
                    {

                    }
                }
                // Only a running upload needs pausing. In the pause or stop state, the workers
                // have already left their loop or will leave at their next check.
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    // Clears every IsStart flag, so a transfer that finishes after this point
                    // takes the "!uploadItem.IsStart" branch and is not marked successful.
                    pauseButton_Click(this.pauseButton, null);
                    foreach (System.Threading.Thread t in threadList)
                    {
                        try
                        {
                            // Wakes a worker sleeping in its 3-second retry wait. The catch around
                            // Sleep absorbs the interrupt, and the worker then sees isRunning
                            // false at its next claim check and leaves its loop.
                            t.Interrupt();
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    // Leaves the state at pause, so uploadComplate takes its pause branch after
                    // its joins and does not submit the order.
                    operateState = LorlaNorConst.UPLOAD_OPERATE_PAUSE;//设置为暂停状态
                }

            }
            catch (Exception e)
            {

            }

            // The grid is still bound to this list, so clearing it empties the display at the
            // refresh below.
            upLoadPictureList.Clear();
            //清楚订单关联信息
            if (order != null)
            {
                if (order.Pictures != null)
                {
                    order.Pictures.Clear();
                }
                order = null;
            }

            //退出ftp
            FtpClientService.stop();
            //刷新界面
            this.advBandedGridView1.RefreshData();
        }


        /// <summary>
        /// 初始化上传界面
        /// </summary>
        private void initUploadForm()
        {
            // Runs on the UI thread, called from Load or through Invoke. Each Picture is wrapped
            // in an UploadPictureItem with UploadSize 0, and its PhoneSize is added to totalSize,
            // which is the denominator of the overall progress bar.
            try
            {
                //初始化数据源
                this.upLoadPictureList.Clear();
                // The list is bound before it is filled; the rows appear at the caller's
                // RefreshData.
                this.gridControl2.DataSource = this.upLoadPictureList;
                for (int i = 0; i < this.order.Pictures.Count; i++)
                {
                    // An exception thrown before Add leaves that picture out of the list, so it is
                    // neither uploaded nor counted in totalSize.
                    try
                    {
                        Picture picture = this.order.Pictures[i];
                        UploadPictureItem item = new UploadPictureItem();
                        item.Picture = picture;
                        item.UploadSize = 0;
                        lock (synsMarqueeProgressObj)
                        {
                            // The index is zero-based; with 3 pictures the label shows 0/3, 1/3
                            // and 2/3.
                            updateProgress("正在加载图片（" + i + "/" + this.order.Pictures.Count + "）：" + picture.PicPath);
                        }

                        upLoadPictureList.Add(item);
                        // Example: pictures of 200 and 300 bytes give 500; once 250 bytes are
                        // uploaded, changeProgressValue shows 50%.
                        totalSize += item.PhoneSize;
                        picture.resetImageObj();
                    }
                    catch (Exception e)
                    {
                    }
                }


                lock (synsProgressObj)
                {
                    // Every position set later is a percentage, so the range is 0 to 100.
                    this.progressBarControl1.Properties.Maximum = 100;
                    this.progressBarControl1.Properties.Minimum = 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("加载数据出现问题！" + e.Message, "错误提示");
            }
            finally
            {
                lock (synsMarqueeProgressObj)
                {
                    // The panel is hidden whether loading succeeded or failed;
                    // initCheckUploadThread shows it again right after calling this.
                    this.progressPanelControl.Visible = false;

                }
            }
        }

        /// <summary>
        /// 刷新进度
        /// </summary>
        /// <param name="message"></param>
        private void updateProgress(String message)
        {
            // Callers run on the UI thread and hold synsMarqueeProgressObj while calling this.
            this.progressInfoLabelControl.Text = message;
        }
        /// <summary>
        /// 等待检查线程结束后启动上传
        /// </summary>
        private void stopProgress()
        {
            // Runs on its own thread. Join blocks until the check thread finishes, so the upload
            // always starts after the comparison, even if the check failed.
            if (this.initPictureImageThread != null)
            {
                try
                {
                    this.initPictureImageThread.Join();
                    // The grid belongs to the UI thread, so the refresh is marshalled there with
                    // Invoke, which blocks until it finishes.
                    this.Invoke(new MethodInvoker(this.advBandedGridView1.RefreshData));
                }
                catch (Exception e)
                {

                }
                this.initPictureImageThread = null;
            }
            // Runs even when there was no check thread or the check ended with an error; the
            // workers started later stop at once if isRunning is false.
            this.startButton_Click(this.startButton, null);
        }

        /// <summary>
        /// 初始化检查上传
        /// </summary>
        private void initCheckUpload()
        {
            // Shows the loading panel on the UI thread, then starts the check thread and a waiter
            // thread that starts the upload after the check.
            try
            {
                lock (synsMarqueeProgressObj)
                {
                    if (!this.progressPanelControl.Visible)
                    {
                        updateProgress("请稍后，正在验证上传数据......");
                        //显示加载框
                        this.progressPanelControl.Visible = true;
                    }
                }
                //启动检查上传图片
                this.initPictureImageThread = new Thread(new ThreadStart(this.initCheckUploadThread));
                // The field is assigned and the thread started before stopProgress starts;
                // otherwise stopProgress could read null, skip its Join and start uploading while
                // the check is still running.
                this.initPictureImageThread.Start();
                new Thread(new ThreadStart(this.stopProgress)).Start();
            }
            catch (Exception e)
            {
                Console.Write(e);
            }
        }

        /// <summary>
        /// Name of the remote order directory; for example OrderNum "A100" and OrderID 7 give
        /// "A100_7". Both the check and startUpload build paths from it.
        /// </summary>
        private string getOrderDirName()
        {
            return order.OrderNum + "_" + order.OrderID;
        }

        /// <summary>
        /// 初始化上传，检查已经上传的照片
        /// </summary>
        public void initCheckUploadThread()
        {
            // Sets isRunning back to true, since stopUpLoad may have cleared it, and disables all
            // buttons; the finally block re-enables them through pauseOperate.
            isRunning = true;
            AllOperate();
            try
            {
                //显示loading界面（界面只在界面线程上更新）
                this.Invoke(new MethodInvoker(delegate
                {
                    // Invoke blocks until the list is rebuilt on the UI thread, so the comparison
                    // below sees the full list.
                    initUploadForm();

                    lock (synsMarqueeProgressObj)
                    {
                        if (!this.progressPanelControl.Visible)
                        {
                            updateProgress("请稍后，正在验证上传数据......");
                            //显示加载框
                            this.progressPanelControl.Visible = true;
                        }
                    }
                }));

                //更新已经上传的进度
                long alreadyUploadSize = 0;
                // alreadyAllSize sums the size of every local picture visited, and
                // alreadyUploadSize sums the bytes judged to be on the server; their ratio is the
                // starting bar position.
                long alreadyAllSize = 0;
                // Keyed by remote file name, which is matched against Picture.Remarks2, the same
                // value PictureUp passes as the remote file name.
                Dictionary<String, FileStruct> remotePictureInfo = new Dictionary<string, FileStruct>();
                try
                {
                    FtpClientService ftp = new FtpClientService();

                    String parentStr = "ftp://" + ftp.Ftpserverip + ":" + ftp.Ftpserverport;

                    String orderDirUrl = parentStr + "/" + getOrderDirName();

                    //检查主目录
                    FileStruct item = ftp.GetFile(parentStr, getOrderDirName());
                    // Expected remote layout is root/order dir/defaultBigType/upload dir/file.
                    // Files are listed only if both directories exist; otherwise the map stays
                    // empty and every picture is reset to not uploaded.
                    if (item != null && item.isDirectory)
                    {
                        //检查子目录
                        FileStruct childItem = ftp.GetFile(orderDirUrl, LorlaNorConst.defaultBigType);
                        if (childItem != null && childItem.isDirectory)
                        {
                            //满足检柜目录，检查照片文件

                            List<FileStruct> formatDirs = ftp.listFiles(orderDirUrl + "/" + LorlaNorConst.defaultBigType);
                            if (formatDirs.Count > 0)
                            {
                                foreach (FileStruct formatDir in formatDirs)
                                {
                                    // Leaving early keeps the map partial; pictures missing from
                                    // it are then reset to not uploaded.
                                    if (!isRunning)
                                    {
                                        break;
                                    }
                                    List<FileStruct> remoteFiles = ftp.listFiles(orderDirUrl + "/" + LorlaNorConst.defaultBigType + "/" + formatDir.name);
                                    if (remoteFiles.Count > 0)
                                    {
                                        foreach (FileStruct remoteFile in remoteFiles)
                                        {
                                            // Dictionary.Add throws on a duplicate name. If two
                                            // upload directories hold the same file name, control
                                            // jumps to the catch below, which falls back to the
                                            // local states.
                                            remotePictureInfo.Add(remoteFile.Name, remoteFile);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    foreach (UploadPictureItem up in upLoadPictureList)
                    {
                        if (!isRunning)
                        {
                            break;
                        }
                        // Added before the remote lookup, so every visited picture counts toward
                        // the denominator.
                        alreadyAllSize += up.PhoneSize;
                        if (remotePictureInfo.ContainsKey(up.Picture.Remarks2))
                        {
                            // A picture counts as complete only when its local state is success
                            // and the remote size equals PhoneSize. Example: local 5000 and remote
                            // 5000 give UploadSize 5000; a remote size of 3000 adds 3000 to the
                            // uploaded bytes and resets the state so the picture is uploaded
                            // again.
                            if (up.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS) && up.Picture.PhoneSize == remotePictureInfo[up.Picture.Remarks2].Size)
                            {
                                up.UploadSize = (int)up.PhoneSize;
                                alreadyUploadSize += up.PhoneSize;
                            }
                            else
                            {
                                // The partial bytes raise the starting percentage, but the item's
                                // UploadSize stays 0, and changeProgressValue later computes
                                // progress from UploadSize only.
                                alreadyUploadSize += remotePictureInfo[up.Picture.Remarks2].Size;
                                //服务器上的文件不完整，续传
                                up.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_NOUPLOAD;
                            }
                        }
                        else
                        {
                            //重置状态为尚未上传
                            up.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_NOUPLOAD;
                        }
                    }
                }
                catch (Exception e)
                {
                    // On any failure, such as an unreachable server, the remote results are
                    // discarded and the local states are used: success items count in full and all
                    // others count as zero.
                    alreadyAllSize = 0;
                    alreadyUploadSize = 0;
                    foreach (UploadPictureItem up in upLoadPictureList)
                    {
                        alreadyAllSize += up.PhoneSize;
                        if (up.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS))
                        {
                            up.UploadSize = (int)up.PhoneSize;
                            alreadyUploadSize += up.PhoneSize;
                        }
                    }
                }
                finally
                {
                    // Runs on both paths, so the listing is not kept after the comparison.
                    remotePictureInfo.Clear();

                }

                this.Invoke(new MethodInvoker(delegate
                {
                    lock (synsProgressObj)
                    {
                        // Example: 3000 of 12000 bytes gives (3000*100)/12000 = 25. Multiplying
                        // before the integer division keeps small ratios from becoming 0, and an
                        // empty list gives 0 instead of a division by zero.
                        this.progressBarControl1.Position = alreadyAllSize == 0 ? 0 : (int)((alreadyUploadSize * 100) / alreadyAllSize);
                        // At 100% the label shows a verifying message instead of a percentage.
                        if (this.progressBarControl1.Position < 100)
                        {
                            this.totalPlanLabelControl.Text = this.progressBarControl1.Position + "%";
                        }
                        else
                        {
                            this.totalPlanLabelControl.Text = "验证上传数据...";
                        }
                    }
                    this.advBandedGridView1.RefreshData();
                    this.progressBarControl1.Refresh();
                }));
            }
            catch (ExecuteSQLException e)
            {
                // Dialogs appear only while isRunning is true, so errors caused by stopUpLoad
                // interrupting the thread are not shown.
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "连接数据服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (WebException e)
            {
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "访问ftp服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "出现未知错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                try
                {
                    // Always hides the loading panel and enables Start and Abandon. If the control
                    // can no longer Invoke, the exception is swallowed.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        lock (synsMarqueeProgressObj)
                        {
                            //关闭加载界面
                            this.progressPanelControl.Visible = false;
                            // stopProgress starts the upload right after this thread ends, and
                            // startUpload then sets the buttons again.
                            pauseOperate();
                            this.gridControl2.Select();
                        }
                    }));
                }
                catch (Exception)
                {
                }
            }

        }

        #region 上传过程

        /// <summary>
        /// 开始上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
            // FTP calls block, so the work runs on a new thread. Each click starts another thread;
            // AllOperate at the start of startUpload disables the button.
            new Thread(new ThreadStart(this.startUpload)).Start();
        }

        /// <summary>
        /// Disables the buttons, sets START, makes sure the order directory and the defaultBigType
        /// directory exist, creates each picture's subdirectory, then starts the workers and the
        /// completion thread.
        /// </summary>
        private void startUpload()
        {
            try
            {
                this.AllOperate();
                // START must be set before any worker starts, because workers stop claiming
                // pictures when the state is anything else.
                operateState = LorlaNorConst.UPLOAD_OPERATE_START;

                // Cleared so that uploadComplate joins only the workers of this run.
                threadList.Clear();
                //判断ftp文件夹是否存在，不存在创建文件夹
                FtpClientService ftp = new FtpClientService();

                String parentStr = "ftp://" + ftp.Ftpserverip + ":" + ftp.Ftpserverport;

                String upLoadPath = parentStr + "/" + getOrderDirName();
                //判断上传目录是否存在
                FileStruct item;
                item = ftp.GetFile(parentStr, getOrderDirName());
                if (item == null || !item.isDirectory)
                {
                    ftp.MakeDir(upLoadPath + "/");
                }

                String bigTypePath = upLoadPath + "/" + LorlaNorConst.defaultBigType;
                //判断上传目录是否存在
                item = ftp.GetFile(upLoadPath, LorlaNorConst.defaultBigType);
                if (item == null || !item.isDirectory)
                {
                    ftp.MakeDir(bigTypePath);
                }

                for (int i = 0; i < this.upLoadPictureList.Count; i++)
                {
                    // Returning here starts no workers and skips startOperate, so the buttons stay
                    // as AllOperate left them.
                    if (!isRunning)
                    {
                        return;
                    }
                    String itemUploadDir = upLoadPictureList[i].getUploadDir();
                    String itemPath = bigTypePath + "/" + itemUploadDir;
                    // The cache means each subdirectory is checked on the server only once until
                    // clearData empties it; for example, ten pictures spread over two directory
                    // names cause two GetFile calls.
                    if (!uploadDir.ContainsKey(itemUploadDir))
                    {
                        //判断上传目录是否存在
                        item = ftp.GetFile(bigTypePath, itemUploadDir);
                        if (item == null || !item.isDirectory)
                        {

                            try
                            {
                                // A failed MakeDir is ignored and the URL is still cached; uploads
                                // into that path then fail in PictureUp and go through its retry
                                // count.
                                ftp.MakeDir(itemPath);
                            }
                            catch (Exception e) { }
                        }
                        if (!uploadDir.ContainsKey(itemUploadDir))
                        {
                            uploadDir.Add(itemUploadDir, itemPath);
                        }
                    }
                }

            }
            catch (WebException e)
            {
                // Only WebException is caught here. The buttons are re-enabled so the user can
                // press Upload again.
                MessageBox.Show(Program.getMainForm(), "访问ftp服务器出现错误！创建目录出错，请尝试重新操作！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pauseOperate();
                return;
            }
            try
            {
                //启动上传线程获取照片
                for (int i = 0; i < LorlaNorUtils.getConfiguration().upLoadThread; i++)
                {
                    Thread upThread = new Thread(new ThreadStart(this.PictureUp));
                    upThread.Start();
                    threadList.Add(upThread);
                }
                //启动在结果的线程，
                Thread goResult = new Thread(new ThreadStart(this.uploadComplate));
                // The completion thread joins every worker in threadList before deciding whether
                // to submit.
                goResult.Start();
            }
            catch (ExecuteSQLException e)
            {
                MessageBox.Show(Program.getMainForm(), "连接数据服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WebException e)
            {
                MessageBox.Show(Program.getMainForm(), "访问ftp服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Leaves Start disabled and Pause and Abandon enabled while the workers run; it
                // runs even if starting a thread threw.
                this.startOperate();
            }
        }

        /// <summary>
        /// After all workers end: in pause it only re-enables buttons; in START it submits only if
        /// every picture is success or file-not-found; in any other state (set by Abandon) it goes
        /// straight to checkUploadPic.
        /// </summary>
        private void uploadComplate()
        {
            try
            {
                foreach (Thread t in threadList)
                {
                    try
                    {
                        t.Join();
                    }
                    catch (Exception e)
                    {
                    }
                }
                // No worker is transferring any more, so the speed display is reset.
                this.speedLabelControl.Text = "0KB";
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_PAUSE)
                {
                    //订单是完成等待上传状态
                    pauseOperate();
                }
                else
                {
                    //检查是否全部图片上传成功
                    if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                    {
                        // Example: with 4 pictures, 3 succeeded and 1 missing, flag stays true and
                        // checkUploadPic runs, showing the missing-file notice. If one picture is
                        // still not uploaded, nothing is submitted and the buttons stay as
                        // startOperate left them.
                        bool flag = true;
                        for (int i = 0; i < upLoadPictureList.Count; i++)
                        {
                            //图片确实文件，作为特殊处理
                            if (!(upLoadPictureList[i].Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS) || upLoadPictureList[i].Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND)))
                            {
                                flag = false;
                                break;
                            }
                        }
                        //图片全部处理完成，检查并提交订单
                        if (flag)
                        {
                            checkUploadPic();
                        }
                    }
                    else
                    {
                        checkUploadPic();
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                MessageBox.Show(Program.getMainForm(), "连接数据服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WebException e)
            {
                MessageBox.Show(Program.getMainForm(), "访问ftp服务器出现错误！" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Any other error re-enables Start so the upload can be restarted.
                pauseOperate();
            }
        }

        /// <summary>
        /// 上传单张照片
        /// </summary>
        private void PictureUp()
        {
            // Each worker scans the list again and again, claims the next picture that is neither
            // claimed nor finished, uploads it, and records success with the service. A worker
            // stops when a pass skips the last item, when the state leaves START, or when
            // isRunning clears.
            try
            {
                // Each worker has its own FtpClientService. The progress handler is attached only
                // for the duration of one upload.
                FtpClientService ftp = new FtpClientService();
                Boolean uploadIng = false;
                if (upLoadPictureList.Count > 0)
                {

                    // A worker tolerates 40 failures, each followed by a 3-second wait; the count
                    // returns to 40 after any success. The 41st failure in a row rethrows to the
                    // outer catches, which pause everything.
                    int errorCount = 40;
                    bool isContinueUpload = true;
                    while (isContinueUpload && isRunning)
                    {
                        for (int i = 0; i < this.upLoadPictureList.Count; i++)
                        {
                            UploadPictureItem uploadItem = this.upLoadPictureList[i];
                            FileInfo file = new FileInfo(uploadItem.Picture.PicPath);
                            // A missing local file is marked file-not-found unless the picture
                            // already succeeded, so earlier successes keep their state.
                            if (!file.Exists)
                            {
                                if (!uploadItem.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS))
                                {
                                    uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND;
                                }
                            }
                            //多个上传线程同时查找，检查和设置启动标志须一起完成
                            lock (upLoadPictureList)
                            {
                                //已启动或者已经结束的图片，跳过
                                if (uploadItem.IsStart || uploadItem.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS) || uploadItem.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND))
                                {
                                    // The loop ends only when the skipped item is the last one.
                                    // Example: in a list of 5 where only item 2 is left and
                                    // another worker holds it, this worker skips items 2 to 4 and
                                    // stops. An unclaimed last item is uploaded instead, and the
                                    // while loop runs another pass.
                                    if (i >= this.upLoadPictureList.Count - 1)
                                    {
                                        isContinueUpload = false;
                                        break;
                                    }
                                    continue;
                                }
                                //不满足上传条件
                                if (!(operateState == LorlaNorConst.UPLOAD_OPERATE_START && isRunning))
                                {
                                    isContinueUpload = false;
                                    break;
                                }
                                //上传文件
                                uploadItem.IsStart = true;
                            }
                            // changeProgressValue adds up the speeds only of items that have
                            // IsStart set and are in this state.
                            uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_STARTING;
                            string newFileName = uploadItem.Remarks2;
                            // The handler is removed in finally, so the service does not keep one
                            // extra subscription for each picture this worker uploaded.
                            FtpClientService.UploadChangeEventHandler handler = new FtpClientService.UploadChangeEventHandler(this.upLoadSpeedChange);

                            ftp.UpLoadChange += handler;
                            try
                            {
                                // The item is passed so it comes back in the event args that
                                // upLoadSpeedChange casts. The target is the cached URL of the
                                // item's subdirectory plus "/", and Remarks2 is the remote name. A
                                // missing cache key throws and goes through the retry path.
                                ftp.UploadFile(uploadItem, uploadItem.PicPath.Trim(), new Uri(this.uploadDir[uploadItem.getUploadDir()] + "/"), newFileName);
                                //判断是否是强制操作出错，暂停了上传
                                if (!uploadItem.IsStart)
                                {
                                    continue;
                                }
                                // IsStart is cleared before success is recorded. UploadSize is set
                                // to the full size so the overall bar counts the whole file.
                                uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_CHECK;
                                this.advBandedGridView1.RefreshRow(i);
                                uploadIng = true;
                                uploadItem.IsStart = false;
                                if (uploadIng)
                                {
                                    uploadItem.UploadSize = (int)uploadItem.PhoneSize;
                                    uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_SUCCESS;
                                    // A database error here lands in the general catch below,
                                    // which counts it as an upload failure, resets the state and
                                    // makes the picture available for upload again.
                                    LorlaNorService.getInstance().setPictureState(uploadItem.PhoneID);
                                }
                                else
                                {
                                    uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_CHECK;
                                }
                                uploadItem.Speed = "0";
                                this.advBandedGridView1.RefreshRow(i);
                                // A success restores the full failure allowance.
                                errorCount = 40;
                            }
                            catch (FileNotFoundException e)
                            {
                                // A missing file is released and marked, and it is not retried.
                                uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND;
                                uploadItem.IsStart = false;
                            }
                            catch (Exception e)
                            {
                                try
                                {
                                    //休息3秒再试探
                                    Thread.Sleep(3000);
                                }
                                catch (Exception ed)
                                {

                                }
                                if (errorCount <= 0)
                                {
                                    // After 40 tolerated failures, this rethrows to the outer
                                    // handlers, which show an error and pause all uploads.
                                    throw e;
                                }
                                // Releasing the claim lets any worker take the picture again on a
                                // later pass.
                                uploadItem.Picture.Remarks1 = LorlaNorConst.UPLOAD_STATE_STARTING;
                                uploadItem.IsStart = false;
                                errorCount--;
                            }
                            finally
                            {
                                try
                                {
                                    ftp.UpLoadChange -= handler;
                                }
                                catch (Exception e)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (ExecuteSQLException e)
            {
                // The dialog is shown only while the state is START. The first failing worker
                // pauses, so workers that fail afterwards stay silent.
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    MessageBox.Show(Program.getMainForm(), "上传订单连接数据服务器出现错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Pausing makes the other workers stop at their next claim check.
                this.pauseButton_Click(this.pauseButton, null);
                return;
            }
            catch (WebException e)
            {
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    MessageBox.Show(Program.getMainForm(), "上传订单访问ftp服务器出现错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.pauseButton_Click(this.pauseButton, null);
                return;
            }
            catch (Exception e)
            {
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    MessageBox.Show(Program.getMainForm(), "上传订单出现未知错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.pauseButton_Click(this.pauseButton, null);
                return;
            }
        }

        /// <summary>
        /// Does the same progress update as upLoadSpeedChange, but only writes any exception to the
        /// console.
        /// </summary>
        private void setCom(Object sender, EventArgs e)
        {
            try
            {
                UploadPictureItem up = (UploadPictureItem)((UpLoadEventArgs)e).picture;
                FtpClientService ftpService = (FtpClientService)sender;
                up.Speed = ftpService.speed4Second.ToString();
                up.UploadSize = Convert.ToInt32(ftpService.currentLength);
                System.Console.WriteLine("-----------------" + up.Size + "          " + up.UploadSize);
                // Example: 1500 of 6000 bytes gives 25; a zero size gives 0 instead of dividing by
                // zero.
                up.UploadSizePercent = up.PhoneSize == 0 ? 0 : (up.UploadSize * 100) / up.PhoneSize;
                for (int i = 0; i < upLoadPictureList.Count; i++)
                {
                    UploadPictureItem item = this.upLoadPictureList[i];
                    // RefreshRow needs the row index, so the item is found by a linear search.
                    if (item.Equals(up))
                    {
                        this.advBandedGridView1.RefreshRow(i);
                        break;
                    }
                }

                //更新总体进度条的值
                ProgressValue p = new ProgressValue(this.changeProgressValue);
                // Invoke runs the overall update on the UI thread and blocks this worker until it
                // returns.
                this.Invoke(p);
            }
            catch (Exception e1)
            {
                Console.Write(e1.Data);
            }
        }

        private delegate void ProgressValue();

        /// <summary>
        /// Recomputes everything on each call: the bytes summed over all items and the speeds of
        /// items still in flight. The lock is the same one used by the check thread's bar update
        /// and by initUploadForm.
        /// </summary>
        private void changeProgressValue()
        {
            //若收到瞬时速度变化事件，则触发显示变化值
            lock (synsProgressObj)
            {
                long uploadSize = 0;
                double speed = 0;
                for (int i = 0; i < upLoadPictureList.Count; i++)
                {
                    UploadPictureItem item = this.upLoadPictureList[i];
                    uploadSize += item.UploadSize;
                    if (item.IsStart && item.Picture.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_STARTING))
                    {
                        // Speed is stored as a string and parsed with the current culture; two
                        // workers at "12.5" and "30" show 42.5KB.
                        speed += double.Parse(item.Speed);
                    }
                }
                // Example: 250 uploaded of a totalSize of 1000 gives position 25.
                this.progressBarControl1.Position = totalSize == 0 ? 0 : (int)((uploadSize * 100) / this.totalSize);
                if (this.progressBarControl1.Position < 100)
                {
                    this.totalPlanLabelControl.Text = this.progressBarControl1.Position + "%";
                }
                else
                {
                    this.totalPlanLabelControl.Text = "验证上传数据...";
                }
                this.progressBarControl1.Refresh();
                this.speedLabelControl.Text = speed + "KB";
            }
            this.speedLabelControl.Refresh();
        }

        /// <summary>
        /// Attached by PictureUp for each upload. It updates the item's speed, bytes and
        /// percentage, refreshes the item's row, then updates the overall bar through Invoke.
        /// </summary>
        private void upLoadSpeedChange(object sender, EventArgs e)
        {
            try
            {
                UploadPictureItem up = (UploadPictureItem)((UpLoadEventArgs)e).picture;
                FtpClientService ftpService = (FtpClientService)sender;
                up.Speed = ftpService.speed4Second.ToString();
                up.UploadSize = Convert.ToInt32(ftpService.currentLength);
                System.Console.WriteLine("-----------------" + up.Size + "          " + up.UploadSize);
                up.UploadSizePercent = up.PhoneSize == 0 ? 0 : (up.UploadSize * 100) / up.PhoneSize;
                for (int i = 0; i < upLoadPictureList.Count; i++)
                {
                    UploadPictureItem item = this.upLoadPictureList[i];
                    if (item.Equals(up))
                    {
                        this.advBandedGridView1.RefreshRow(i);
                        break;
                    }
                }

                //更新总体进度条的值
                ProgressValue p = new ProgressValue(this.changeProgressValue);
                this.Invoke(p);
            }
            catch (Exception e1)
            {
                if (operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    // Errors whose message mentions Invoke or BeginInvoke are never shown; other
                    // errors are shown only while the state is START.
                    if (!e1.Message.Contains("Invoke") && !e1.Message.Contains("BeginInvoke"))
                    {
                        MessageBox.Show(Program.getMainForm(), "更新进度出错，请重新操作！" + e1.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// 暂停上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pauseButton_Click(object sender, EventArgs e)
        {
            // Also called from worker threads and from stopUpLoad. It sets PAUSE and releases
            // every claim; a transfer already in progress keeps running, but its result is ignored
            // at the IsStart check after UploadFile returns.
            pauseOperate();
            operateState = LorlaNorConst.UPLOAD_OPERATE_PAUSE;
            for (int i = 0; i < upLoadPictureList.Count; i++)
            {
                upLoadPictureList[i].IsStart = false;
            }
        }

        /// <summary>
        /// Totals the successful items and computes the fees. Depending on the state and the
        /// counts, it pauses, does nothing, asks for confirmation, or offers to cancel. It then
        /// submits or cancels through the service and raises SendOrderSuccess.
        /// </summary>
        private void checkUploadPic()
        {
            // A pause arriving after uploadComplate's check still prevents submission.
            if (operateState == LorlaNorConst.UPLOAD_OPERATE_PAUSE)
            {
                return;
            }
            try
            {
                int count = 0;
                Freigh freigh = null;//运费
                float total = 0;
                float serviceFee = 0;
                float courier = 0;
                DialogResult result = DialogResult.None;
                List<UploadPictureItem> notSuccess = new List<UploadPictureItem>();
                List<UploadPictureItem> success = new List<UploadPictureItem>();
                List<UploadPictureItem> overError = new List<UploadPictureItem>();
                for (int i = 0; i < upLoadPictureList.Count; i++)
                {
                    UploadPictureItem p = upLoadPictureList[i];
                    if (p.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_SUCCESS))
                    {
                        // count sums the prints (Number) of each picture, while success.Count is
                        // the number of picture files.
                        count += p.Number;
                        total += p.Picture.Total;
                        success.Add(p);
                    }
                    else
                    {
                        // Missing files are counted in both overError and notSuccess.
                        if (p.Remarks1.Equals(LorlaNorConst.UPLOAD_STATE_FILE_NOT_FOUND))
                        {
                            overError.Add(p);
                        }
                        notSuccess.Add(p);
                    }
                }
                // Service fee is total times the rate from getFuwu; for example, 50 at a rate of
                // 0.1 gives 5.
                serviceFee = total * LorlaNorService.getInstance().getFuwu();
                //计算运费
                if (order.PostModel.Equals("自取"))
                {
                    courier = 0;
                }
                else
                {
                    // The province comes from the name in BakUse1 and the freight type from the
                    // PostModel name.
                    freigh = LorlaNorService.getInstance().getFreight(LorlaNorService.getInstance().getProvinceByName(order.BakUse1).ID, LorlaNorService.getInstance().getFreightTypeByName(order.PostModel).FreightID);
                    if (freigh != null)
                    {

                        // Remark is parsed as a weight threshold. Below it, the flat FreightPrice
                        // applies; otherwise ceil(weight/threshold) times RemarkPrice. Example:
                        // threshold 1.0, weight 2.3 and RemarkPrice 8 give 3 × 8 = 24.
                        if (order.getUploadWeight() < float.Parse(freigh.Remark))
                        {
                            courier = freigh.FreightPrice;
                        }
                        else
                        {
                            courier = (float)Math.Ceiling((order.getUploadWeight() / float.Parse(freigh.Remark))) * freigh.RemarkPrice;
                        }
                    }
                    else
                    {
                        courier = 0;
                    }
                }
                //计算加急系数
                Quickly quickly = LorlaNorService.getInstance().getQuicklyByName(order.BakUse2);
                // With no matching rush option, the ratio is 1.
                float quicklyRatio = quickly == null ? 1 : quickly.QuicklyPrice;

                // Example: total 50, fee 5, ratio 1.5 and courier 10 give (55 × 1.5) + 10 = 92.5.
                float allTotal = ((total + serviceFee) * quicklyRatio) + courier;
                //如果有文件不存在的照片
                if (overError.Count > 0 && operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    // Cancel makes the code below pause instead of submitting.
                    MessageBox.Show(Program.getMainForm(), "订单中有不存在的图片文件，如若提交该订单，请点击‘确定订单并放弃上传’！", "信息提示");
                    result = DialogResult.Cancel;
                }
                else if (success.Count == 0 && operateState == LorlaNorConst.UPLOAD_OPERATE_START)
                {
                    // Nothing to submit; returns without changing the buttons or raising the
                    // event.
                    return;
                }
                else if (success.Count > 0 && operateState == LorlaNorConst.UPLOAD_OPERATE_STOP)
                {
                    String str = "订单编号为：" + order.OrderNum + "\r\n已经上传照片底片数量为：" + success.Count + "张\r\n" + "冲洗照片数量为：" + count + "张\r\n" + "运费为：" + courier + "元\r\n" + "加急系数：X" + quicklyRatio + "\r\n" + "总价格为：" + allTotal + "元";
                    // The dialog result decides the outcome: No cancels the order, Cancel pauses,
                    // and any other result submits.
                    result = new OverUploadMessageBox(str).ShowDialog(this);
                }
                else if (success.Count == 0 && operateState == LorlaNorConst.UPLOAD_OPERATE_STOP)
                {
                    // Yes is mapped to No so the order is cancelled below; No keeps the order and
                    // only re-enables the buttons.
                    if (MessageBox.Show(Program.getMainForm(), "没有任何图片上传，是否放弃该订单（取消扣费）？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        result = DialogResult.No;
                    }
                    else
                    {
                        stopOperate();
                        return;
                    }
                }
                // result stays None in the normal finish (START, no missing files, at least one
                // success), and that case falls through to submission.
                if (DialogResult.Cancel == result)
                {
                    //没有上传信息无法生成订单，转换为暂停
                    pauseButton_Click(this.pauseButton, null);
                    return;
                }
                if (DialogResult.No == result)
                {
                    // Cancels using the order's recorded total fees, then reloads the user's
                    // information.
                    LorlaNorService.getInstance().CancleOrder(order.OrderID, order.OrderTotalFees);
                    LorlaNorService.getInstance().UpdateUserInfo();
                    MessageBox.Show(Program.getMainForm(), "该订单已取消！", "确认信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Records the rush option name, the print cost after the ratio, the grand
                    // total, the print and file counts, the courier cost and the final order
                    // state.
                    LorlaNorService.getInstance().UpdateOrderState(order.OrderID, order.BakUse2, total * quicklyRatio, allTotal, count, success.Count, courier, LorlaNorConst.ORDER_STATE_SUCCESS);
                    //删除没有上传成功的图片
                    if (notSuccess.Count > 0)
                    {
                        // Only the order ID is passed; which pictures are removed is decided by
                        // the service.
                        LorlaNorService.getInstance().deletePictures(order.OrderID);
                    }
                    // The current user's balance is updated with the grand total, then the user
                    // info is reloaded.
                    LorlaNorService.getInstance().UpdateBalance(LorlaNorService.getInstance().User.CustomerID, allTotal);
                    LorlaNorService.getInstance().UpdateUserInfo();
                    // Example: 92.456 is shown as 92.46 here, while the confirmation dialog above
                    // shows the total unrounded.
                    String msg = "订单已成功提交！\r\n订单编号为：" + order.OrderNum + "\r\n已经上传照片底片数量为：" + success.Count + "张，\r\n" + "冲洗照片数量为：" + count + "张，" + "\r\n运费为：" + courier + "元\r\n加急系数：X" + quicklyRatio + "\r\n总价格为：" + Math.Round(allTotal, 2) + "元.";
                    MessageBox.Show(Program.getMainForm(), msg, "订单已成功提交", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Raised after a cancellation or a submission, never after the early returns
                // above.
                onSendOrder(new EventArgs());
            }
            catch (ExecuteSQLException e)
            {
                // While running, the error is shown and the upload paused so the user can retry
                // with Upload.
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "提交订单连接数据服务器出现错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pauseButton_Click(this.pauseButton, null);
                }
            }
            catch (WebException e)
            {
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "提交订单访问ftp服务器出现错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pauseButton_Click(this.pauseButton, null);
                }
            }
            catch (Exception e)
            {
                if (isRunning)
                {
                    MessageBox.Show(Program.getMainForm(), "提交订单出现未知错误：" + e.Message + "\r\n可尝试选择\"上传\"按钮重新启动上传！", "出现错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pauseButton_Click(this.pauseButton, null);
                }
            }
        }
        #endregion
        /// <summary>
        /// Handlers run on whichever thread called checkUploadPic: the completion thread, or the UI
        /// thread through the Abandon button.
        /// </summary>
        public delegate void SendOrderSuccessHandler(object sender, EventArgs e);
        public event SendOrderSuccessHandler SendOrderSuccess;

        private void onSendOrder(EventArgs e)
        {
            // Without subscribers, nothing is raised.
            if (SendOrderSuccess != null)
            {
                SendOrderSuccess(this, e);
            }
        }
        /// <summary>
        /// 弃传设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void overUploadButton_Click(object sender, EventArgs e)
        {
            // Disables the buttons and releases all claims. When idle, it sets STOP and runs
            // checkUploadPic directly on the UI thread. While uploading, it only sets STOP; the
            // workers stop claiming, and uploadComplate then sees STOP and calls checkUploadPic.
            AllOperate();
            for (int i = 0; i < upLoadPictureList.Count; i++)
            {
                upLoadPictureList[i].IsStart = false;
            }
            if (operateState != LorlaNorConst.UPLOAD_OPERATE_START)
            {
                operateState = LorlaNorConst.UPLOAD_OPERATE_STOP;
                checkUploadPic();
            }
            // For a running upload this is the only state change; workers read it at their next
            // claim check.
            operateState = LorlaNorConst.UPLOAD_OPERATE_STOP;

        }


        /// <summary>
        /// 让界面的按键全部不可用
        /// </summary>
        private void AllOperate()
        {
            // All three buttons are disabled while an operation is in progress. The lock keeps
            // button changes from different threads apart, and exceptions are swallowed.
            try
            {
                lock (synsButtonObj)
                {
                    this.startButton.Enabled = false;
                    this.pauseButton.Enabled = false;
                    this.overUploadButton.Enabled = false;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 上传开始时或者失败后可以执行的操作
        /// </summary>
        private void startOperate()
        {
            // Button state while the workers run: only Pause and Abandon are enabled.
            try
            {
                lock (synsButtonObj)
                {
                    this.startButton.Enabled = false;
                    this.pauseButton.Enabled = true;
                    this.overUploadButton.Enabled = true;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 暂停或者上传照片后可以执行的操作
        /// </summary>
        private void pauseOperate()
        {
            // Button state after a pause or a finished check: Upload and Abandon are enabled.
            try
            {
                lock (synsButtonObj)
                {
                    this.startButton.Enabled = true;
                    this.pauseButton.Enabled = false;
                    this.overUploadButton.Enabled = true;
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 完成弃传或者出错后执行操作
        /// </summary>
        private void stopOperate()
        {
            // Sets the same button states as pauseOperate; used when the user keeps an order that
            // has no uploaded pictures.
            try
            {
                lock (synsButtonObj)
                {
                    this.startButton.Enabled = true;
                    this.pauseButton.Enabled = false;
                    this.overUploadButton.Enabled = true;
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// 滚动条
        /// </summary>
        /// <param name="value"></param>
        private void setScroll(int value)
        {
            try
            {
            }
            catch (Exception e)
            {

            }
        }
    }
}
