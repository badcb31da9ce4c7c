/*
 * Acts as the shared session object between the forms and DataDAL, holding the logged-in user, the
 * current order and lazily loaded lookup lists such as grades, formats, provinces, freight types,
 * weights and big types. Most list getters call DataDAL on first use and keep the result for the
 * life of the instance, and the by-name or by-ID lookups scan those lists in order and return the
 * first match or null. UserLogin has to run before anything that reads user, such as
 * getFormatList, UpdateUserInfo and CancleOrder. Order, picture and balance calls mostly pass
 * their arguments straight to DataDAL without caching.
 */
using System;
using System.Collections.Generic;
using LorlaNor.utils;

namespace LorlaNor.dataService
{
    /// <summary>
    /// Callers that go through getInstance share one object, so they all see the same user, current
    /// order and caches; apart from the freight list and the user, nothing loaded here is ever
    /// reloaded.
    /// </summary>
    class LorlaNorService
    {
        /// <summary>
        /// Null until UserLogin runs; WebClientService.openurl reads it through the singleton to
        /// decide between the embedded browser and the default browser.
        /// </summary>
        private User user = null;

        private Orders currentOrder = null;

        private DataDAL dal = new DataDAL();

        private List<Format> formatList = null;

        private List<Province> provinceList = null;

        private List<FreighType> freightTypeList = null;

        private List<Quickly> quicklyList = null;

        private List<ClippingModel> clippingModelList = null;

        private List<Article> articleList = null;

        /// <summary>
        /// Zero marks "not loaded yet", so a service rate of exactly 0 from the server is fetched
        /// again on every getFuwu call.
        /// </summary>
        private float fuwu = 0;

        private List<Weight> weightList = null;

        private List<BigType> bigTypeList = null;

        private List<Grade> GradeList = null;

        /// <summary>
        /// Overwritten by every getFreight call, so it holds the latest load rather than acting as
        /// a cache.
        /// </summary>
        private List<Freigh> freighList = null;
        private SysConfig sysCfg = null;

        public LorlaNorService()
        {

        }
        private static LorlaNorService lorlaNorService = null;
        /// <summary>
        /// Creates the instance on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static LorlaNorService getInstance()
        {
            if (lorlaNorService == null)
            {
                lorlaNorService = new LorlaNorService();

            }
            return lorlaNorService;
        }

        /// <summary>
        /// Replaces the session user with whatever DataDAL returns for these credentials and hands
        /// back that same object.
        /// </summary>
        public User UserLogin(String username, String password)
        {

            user = dal.GetUserInfo(username, password);
            return user;

        }
        /// <summary>
        /// Holds the local date from type load until initDateTime replaces it with the time DataDAL
        /// returns.
        /// </summary>
        public static DateTime currentDatet = DateTime.Today;
        /// <summary>
        /// 初始化系统时间
        /// 
        /// </summary>
        /// <returns></returns>
        public void initDateTime()
        {
            currentDatet = dal.GetDateTime();

        }
        public bool GetDongJieState(String username)
        {

            return dal.GetDongJieState(username);

        }

        public User User
        {
            get { return this.user; }
            set { user = value; }
        }


        public List<Grade> getGradeList()
        {
            if (GradeList == null)
            {
                GradeList = dal.GetGrade();
            }
            return GradeList;
        }

        /// <summary>
        /// Loads the grades if needed, then returns the first grade whose CustomerGradeID equals
        /// the argument, or null when none does.
        /// </summary>
        public Grade getGradeById(string customerGradeID)
        {

            if (GradeList == null)
            {
                getGradeList();
            }
            foreach (Grade grade in GradeList)
            {
                if (grade.CustomerGradeID.Equals(customerGradeID))
                {
                    return grade;
                }
            }
            return null;
        }
        public Orders CurrentOrder
        {
            get { return currentOrder; }
            set { currentOrder = value; }
        }

        /// <summary>
        /// Only the first call reaches DataDAL; that list is then kept and returned for every later
        /// bigTypeId too, so the first big type requested fills the cache. The user's grade ID is
        /// sent, or an empty string when it is null, so user must already be set or this throws
        /// NullReferenceException.
        /// </summary>
        public List<Format> getFormatList(string bigTypeId)
        {
            if (formatList == null)
            {
                String customerGradeID = "";
                if (user.CustomerGradeID != null)
                {
                    customerGradeID = user.CustomerGradeID;
                }
                formatList = dal.getFormate(bigTypeId, customerGradeID);
            }
            return formatList;
        }

        /// <summary>
        /// Resolves LorlaNorConst.defaultBigType first; if no big type has that name, bigType is
        /// null and the following line throws.
        /// </summary>
        public Format getFormatById(int formatId)
        {
            BigType bigType = getBigTypeByName(LorlaNorConst.defaultBigType);
            List<Format> list = getFormatList(bigType.BigTypeID);
            foreach (Format format in list)
            {
                if (format.FormatID == formatId)
                {
                    return format;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches on FormatType with string equality; GetFalseOrder uses this to turn the picture
        /// format names stored on the server back into format IDs.
        /// </summary>
        public Format getFormatByName(string formatName)
        {
            BigType bigType = getBigTypeByName(LorlaNorConst.defaultBigType);
            List<Format> list = getFormatList(bigType.BigTypeID);
            foreach (Format format in list)
            {
                if (format.FormatType == formatName)
                {
                    return format;
                }
            }
            return null;
        }
        public List<Province> getProvinceList()
        {
            if (provinceList == null)
            {
                provinceList = dal.getProvinceList();
            }
            return provinceList;
        }
        /// <summary>
        /// Calls Equals on the argument, so a null provinceName throws rather than returning null.
        /// </summary>
        public Province getProvinceByName(String provinceName)
        {
            if (provinceList == null)
            {
                getProvinceList();
            }
            foreach (Province province in provinceList)
            {
                if (provinceName.Equals(province.Shengname))
                {
                    return province;
                }
            }
            return null;
        }

        /// <summary>
        /// Cities are fetched per province on first request and stored on that Province object, so
        /// later calls reuse them. When DataDAL returns null, the empty list is not stored and the
        /// next call queries again; an unknown ProvinceID also yields a new empty list, so callers
        /// never receive null.
        /// </summary>
        public List<City> getCityList(int ProvinceID)
        {
            if (provinceList == null)
            {
                getProvinceList();
            }
            foreach (Province province in provinceList)
            {
                if (province.ID == ProvinceID)
                {
                    if (province.Citys == null)
                    {
                        List<City> citys = dal.getShi(ProvinceID);
                        if (citys == null)
                        {
                            return new List<City>();
                        }
                        else
                        {
                            province.Citys = citys;
                            return province.Citys;
                        }

                    }
                    else
                    {
                        return province.Citys;
                    }

                }

            }
            return new List<City>();
        }
        public List<FreighType> getFreightTypeList()
        {
            if (freightTypeList == null)
            {
                freightTypeList = dal.getDataPostMode();
            }
            return freightTypeList;
        }
        /// <summary>
        /// Loads the freight types if needed and returns the first whose FreightName equals the
        /// argument, or null.
        /// </summary>
        public FreighType getFreightTypeByName(String freightTypeName)
        {
            if (freightTypeList == null)
            {
                getFreightTypeList();
            }
            foreach (FreighType freight in freightTypeList)
            {
                if (freightTypeName.Equals(freight.FreightName))
                {
                    return freight;
                }
            }
            return null;
        }

        public List<Quickly> getQuicklyList()
        {
            if (quicklyList == null)
            {
                quicklyList = dal.GetQuickly();
            }
            return quicklyList;
        }
        /// <summary>
        /// A quick option whose QuicklyName is null throws here, because Equals is called on that
        /// name.
        /// </summary>
        public Quickly getQuicklyByName(string quicklyName)
        {
            if (quicklyList == null)
            {
                getQuicklyList();
            }
            foreach (Quickly quickly in quicklyList)
            {
                if (quickly.QuicklyName.Equals(quicklyName))
                {
                    return quickly;
                }

            }
            return null;


        }
        public List<ClippingModel> getClippingModelList()
        {
            if (clippingModelList == null)
            {
                clippingModelList = dal.getClippingModel();
            }
            return clippingModelList;

        }

        /// <summary>
        /// The rate is read once from DataDAL.GetFuwu().Rate and then reused.
        /// </summary>
        public float getFuwu()
        {
            if (fuwu == 0)
            {
                fuwu = dal.GetFuwu().Rate;
            }
            return fuwu;
        }

        /// <summary>
        /// Unlike most getters, this checks for a null load, so a null result from DataDAL returns
        /// null here and is retried on the next call. Otherwise it returns the first weight whose
        /// FormateID matches.
        /// </summary>
        public Weight getWeight(int formateID)
        {

            if (weightList == null)
            {
                weightList = dal.GetWeight();
            }

            if (weightList != null && weightList.Count > 0)
            {
                foreach (Weight w in weightList)
                {
                    if (w.FormateID == formateID)
                        return w;
                }
            }
            return null;
        }
        /// <summary>
        /// Reloads the whole freight table on each call and returns the row matching both keys;
        /// provinceID 3 with freightID 2 matches only a row holding both of those values.
        /// </summary>
        public Freigh getFreight(int provinceID, int freightID)
        {
            freighList = dal.GetFreighList();
            if (freighList != null)
            {
                foreach (Freigh f in freighList)
                {
                    if (f.FreightID == freightID && f.ProvinceID == provinceID)
                        return f;
                }

            }
            return null;
        }

        public SysConfig GetSys()
        {
            if (sysCfg == null)
            {
                sysCfg = dal.GetSys();
            }
            return sysCfg;
        }

        /// <summary>
        /// Shared loader for the three big-type methods; a null result leaves the list null, so
        /// each later lookup asks DataDAL again.
        /// </summary>
        private void initBigType()
        {
            if (bigTypeList == null)
            {
                bigTypeList = dal.getBigType();
            }

        }
        public List<BigType> getBigTypeList()
        {
            if (bigTypeList == null)
            {
                initBigType();
            }
            return bigTypeList;
        }

        /// <summary>
        /// Compares against each BigType's bigType field; the format lookups find the default big
        /// type this way.
        /// </summary>
        public BigType getBigTypeByName(String name)
        {
            if (bigTypeList == null)
            {
                initBigType();
            }
            if (bigTypeList != null)
            {
                foreach (BigType bigType in bigTypeList)
                {
                    if (bigType.bigType.Equals(name))
                    {
                        return bigType;
                    }
                }
            }
            return null;

        }
        /// <summary>
        /// Returns the first big type whose BigTypeID equals id, or null when none does or the list
        /// could not be loaded.
        /// </summary>
        public BigType getBigTypeById(String id)
        {
            if (bigTypeList == null)
            {
                initBigType();
            }
            if (bigTypeList != null)
            {
                foreach (BigType bigType in bigTypeList)
                {
                    if (bigType.BigTypeID.Equals(id))
                    {
                        return bigType;
                    }
                }
            }
            return null;

        }


        /// <summary>
        /// Cached on the first call, so later calls return the first id's articles whatever id is
        /// passed.
        /// </summary>
        public List<Article> GetByIDForThree(int id)
        {
            if (articleList == null)
            {
                articleList = dal.GetByIDForThree(id);
            }
            return articleList;
        }

        public String insertOrders(Orders newOrder)
        {
            return dal.InsertOrders(newOrder);
        }
        public Orders getOrder(String orderID)
        {
            return dal.getOrder(orderID);

        }

        public void setPictureState(String pictureId)
        {

            dal.UpdatePhotoInfo(pictureId);

        }
        /// <summary>
        /// All values go to DataDAL.UpdateOrderThree in the same order, with no checks here.
        /// </summary>
        public void UpdateOrderState(String orderid, string bakUse2, float phoneTotalPrice, float price, int num, int NegativeNumber, float FreightTotalPrice, string orderState)
        {

            dal.UpdateOrderThree(orderid, bakUse2, phoneTotalPrice, price, num, NegativeNumber, FreightTotalPrice, orderState);
        }

        public void deletePictures(string orderid)
        {
            dal.batchDeletePic(orderid);
        }

        public bool UpdateBalance(string customerID, float money)
        {

            return dal.UpdateBalance(customerID, money);

        }

        /// <summary>
        /// Refreshes the session user from the server by the current CustomerID; when the lookup
        /// returns null the old user is kept. Requires a logged-in user.
        /// </summary>
        public void UpdateUserInfo()
        {
            User user1 = dal.GetUserAllInfo(user.CustomerID);
            if (user1 != null)
            {
                this.user = user1;
            }
        }
        /// <summary>
        /// The cancel always runs as the session user, whatever customer placed the order.
        /// </summary>
        public void CancleOrder(String orderID, float orderTotalFees)
        {
            dal.CancleOrder(this.user.CustomerID, orderID, orderTotalFees);
        }

        /// <summary>
        /// 获取当前未完成的订单
        /// </summary>
        /// <returns></returns>
        public Orders GetFalseOrder(String userId)
        {
            // Loads the unfinished order, then its pictures by OrderID. Each picture's FormatID is
            // taken from the default big type's format whose name matches its FormatType; a
            // picture with an unknown type keeps its FormatID and is still added. Returns null
            // when there is no unfinished order.
            Orders o = dal.SelectFalseOrder(userId);
            if (o != null)
            {
                IList<Picture> pics = dal.SelectPictureByOrderGUIId(o.OrderID);
                foreach (Picture pic in pics)
                {
                    //设置照片的类型
                    Format format = getFormatByName(pic.FormatType);
                    if (format != null)
                    {
                        pic.FormatID = format.FormatID;
                    }
                    o.addPicture(pic);

                }
                return o;
            }
            return null;

        }


        /// <summary>
        /// 获取订购历史且以时间为key，返回一个字典
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDayFormat(String userId)
        {
            return dal.GetDayFormat(userId);
        }

        /// <summary>
        /// 通过订单的GUIID 获取该订单的所有图片信息
        /// </summary>
        /// <param name="guiid"></param>
        /// <returns></returns>
        public IList<Picture> SelectPictureByOrderGUIId(String guiid)
        {
            return dal.SelectPictureByOrderGUIId(guiid);
        }

        /// <summary>
        /// Delegates to WebClientService.checkValid, which also returns true when the control page
        /// cannot be reached.
        /// </summary>
        public bool checkValid()
        {
            return WebClientService.checkValid();
        }
    }
}
