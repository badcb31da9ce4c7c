-- 商店网络数据服务的替身所用的数据库结构（SQLite）：DataDAL 的 SQL 用到的每张表和每一列。
-- 日期以 'yyyy-MM-dd HH:mm:ss' 文本保存，以便与改写后的 GETDATE() 比较。
PRAGMA synchronous = OFF;
CREATE TABLE JRJC_Customer (CustomerID TEXT PRIMARY KEY, UserName TEXT, Password TEXT, CustomerGradeID TEXT,
  AccountBalance REAL, CustomerName TEXT, City TEXT, Area TEXT, Address TEXT, Mobile TEXT, Email TEXT, PostCode TEXT,
  AccountTerm TEXT, BakUse1 INTEGER, BakUse2 TEXT);
CREATE TABLE New_CustomerGrade (id INTEGER PRIMARY KEY, CustomerGradeID TEXT, CustomerGradeName TEXT, Discount REAL,
  BuyDiscount REAL, Remark1 TEXT, Remark2 TEXT);
CREATE TABLE NEW_BigType (BigTypeID TEXT PRIMARY KEY, BigType TEXT, Remark TEXT, BakField TEXT, Iskuan TEXT);
CREATE TABLE NEW_Format (FormatID INTEGER PRIMARY KEY, FormatType TEXT, Remarks TEXT, BigTypeID TEXT);
CREATE TABLE NEW_Price (PriceID INTEGER PRIMARY KEY, FormatID INTEGER, Price REAL, Remarks INTEGER);
CREATE TABLE NEW_Province (id INTEGER PRIMARY KEY, shengname TEXT, shengNo TEXT, shengorder INTEGER);
CREATE TABLE NEW_City (id INTEGER PRIMARY KEY, shiname TEXT, shiNo TEXT, shiorder INTEGER, Shengid INTEGER);
CREATE TABLE NEW_FreighType (FreightID INTEGER PRIMARY KEY, FreightName TEXT, Remark TEXT);
CREATE TABLE NEW_Quickly (QuicklyID INTEGER PRIMARY KEY, QuicklyName TEXT, QuicklyPrice REAL, Remark TEXT);
CREATE TABLE NEW_ClippingModel (ClippingModelID INTEGER PRIMARY KEY, ClippingModel TEXT);
CREATE TABLE New_Fuwu (haha INTEGER, hehe REAL);
CREATE TABLE New_weight (WeightID INTEGER PRIMARY KEY, FormateID INTEGER, WeightPrice REAL, Remark TEXT);
CREATE TABLE NEW_Freight (IndeiID INTEGER PRIMARY KEY, ProvinceID INTEGER, FreightID INTEGER, FreightPrice REAL,
  RemarkPrice REAL, Remark TEXT);
CREATE TABLE NEW_Config (Hostip TEXT, Hostusername TEXT, Hostpassword TEXT);
CREATE TABLE new_article (id INTEGER PRIMARY KEY, title TEXT, intro TEXT);
CREATE TABLE new_baseTextInfo (id INTEGER PRIMARY KEY, classid INTEGER, status TEXT, updatetime TEXT, Deleted TEXT,
  istop TEXT, iselite TEXT, CommentStatus TEXT);
CREATE TABLE new_documentspath (classid INTEGER PRIMARY KEY, DocumentPath TEXT, IndexPath TEXT, IsLook TEXT,
  isComment TEXT, istop TEXT, iselite TEXT, IsCommentStatus TEXT);
CREATE TABLE NEW_Order (OrderID TEXT PRIMARY KEY, OrderGUID TEXT, OrderNum TEXT, OrderState TEXT, OrderDate TEXT,
  CompleteDate TEXT, UserID TEXT, CustomerName TEXT, DeliverAddress TEXT, PostCode TEXT, PostModel TEXT,
  ClippingModel TEXT, ContactPhone TEXT, Email TEXT, CustomerRemark TEXT, PhotoNumber INTEGER, NegativeNumber INTEGER,
  PhotoTotalSum REAL, ServicesFees REAL, PostFees REAL, ProductFees REAL, OrderTotalFees REAL, BakUse1 TEXT,
  BakUse2 TEXT, BakUse3 TEXT, BakUse4 TEXT, BakUse5 TEXT, filterMessage TEXT);
-- NEW_Phone.FormatID 存的是客户端发来的格式名（Picture.FormatType）
CREATE TABLE NEW_Phone (PhotoID TEXT PRIMARY KEY, OrderGUID TEXT, PhotoSize INTEGER, FormatID TEXT, Inch TEXT,
  Number INTEGER, Price REAL, FileName TEXT, SendDate TEXT, Path TEXT, Total REAL, Remarks0 TEXT, Remarks1 TEXT,
  Remarks2 TEXT, Remarks3 TEXT);
