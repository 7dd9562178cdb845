-- Schema of the promotions database (SQLite), created by the server stand-in when the file is missing.
-- Declared types decide the CLR types Mono.Data.Sqlite hands back:
--   VARCHAR -> String, INT -> Int32, BIT -> Boolean, DECIMAL -> Decimal, DATETIME -> DateTime.
-- Column DEFAULTs are also set as DataColumn.DefaultValue on the tables SelectByID returns.

-- ============================================================================================
-- Promotion bills
-- ============================================================================================

-- Header. SelectByID adds SPromoTypeName, OperatorName, ModifyOperatorName, PostUserName and
-- CancelUserName (joined from SPromoExType and Users).
CREATE TABLE SPromoEx (
    SPromoID        VARCHAR(20) NOT NULL PRIMARY KEY,
    SPromoTypeID    VARCHAR(10),
    Manual_ID       VARCHAR(50),
    Description     VARCHAR(200),
    Remark          VARCHAR(500),
    SPromo_Date     DATETIME,
    TakeEffectDate  DATETIME,
    LapseDate       DATETIME,
    Priority        VARCHAR(10),
    Exclusive       BIT NOT NULL DEFAULT 0,
    BalanceDiscount DECIMAL(18,4) DEFAULT 1,
    ChannelID       VARCHAR(20),
    Posted          BIT NOT NULL DEFAULT 0,
    Cancel          BIT NOT NULL DEFAULT 0,
    Operator        VARCHAR(20),
    Input_Date      DATETIME,
    ModifyOperator  VARCHAR(20),
    ModifyDate      DATETIME,
    PostUser        VARCHAR(20),
    PostedDate      DATETIME,
    CancelUser      VARCHAR(20),
    CancelDate      DATETIME
);

-- Options as Name/Value rows.
CREATE TABLE SPromoExProp (
    SPromoID VARCHAR(20),
    Name     VARCHAR(50),
    Value    VARCHAR(200)
);

-- Condition tables: one row per value, rows of one GroupID form one group.
CREATE TABLE SPromoExCustomer (
    SPromoID  VARCHAR(20),
    GroupID   INT,
    FieldName VARCHAR(50),
    Value     VARCHAR(200)
);

CREATE TABLE SPromoExGoodsCondition (
    SPromoID  VARCHAR(20),
    GroupID   INT,
    FieldName VARCHAR(50),
    Value     VARCHAR(200)
);

CREATE TABLE SPromoExGoodsContent (
    SPromoID  VARCHAR(20),
    GroupID   INT,
    FieldName VARCHAR(50),
    Value     VARCHAR(200)
);

CREATE TABLE SPromoExVip (
    SPromoID  VARCHAR(20),
    GroupID   INT,
    FieldName VARCHAR(50),
    Value     VARCHAR(200)
);

-- Goods of a package (type 24); ID links to SPromoExSpType24.ID.
CREATE TABLE SPromoEx24GoodsCondition (
    SPromoID  VARCHAR(20),
    ID        VARCHAR(50),
    GroupID   INT,
    FieldName VARCHAR(50),
    Value     VARCHAR(200),
    Quantity  DECIMAL(18,4)
);

-- Date limits of a bill (SpDateType 2): years, months, days of month, weekdays, time spans.
CREATE TABLE SPromoExYear (
    SPromoID VARCHAR(20),
    Year     VARCHAR(10)
);

CREATE TABLE SPromoExMonth (
    SPromoID VARCHAR(20),
    Month    VARCHAR(10)
);

CREATE TABLE SPromoExDay (
    SPromoID VARCHAR(20),
    Day      VARCHAR(10)
);

CREATE TABLE SPromoExWeek (
    SPromoID VARCHAR(20),
    Week     VARCHAR(10)
);

CREATE TABLE SPromoExTime (
    SPromoID  VARCHAR(20),
    BeginTime VARCHAR(10),
    EndTime   VARCHAR(10)
);

-- Promotions that may overlap this one. SelectByID joins Manual_ID, SPromoTypeID, SPromoType (type
-- name), Description, Remark and Priority from the other bill.
CREATE TABLE SPromoExOverlap (
    SPromoID        VARCHAR(20),
    OverlapSPromoID VARCHAR(20)
);

-- ============================================================================================
-- Rule tables, one per promotion type (there is no type 18)
-- ============================================================================================

-- 1 买一送一
CREATE TABLE SPromoExSpType1 (
    SPromoID          VARCHAR(20),
    ConditionQuantity DECIMAL(18,4),
    Surcharge         DECIMAL(18,4),
    SPromoQuantity    DECIMAL(18,4)
);

-- 2 买满打折(按货品)
CREATE TABLE SPromoExSpType2 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Discount          DECIMAL(18,4)
);

-- 3 买满赠送(按货品)
CREATE TABLE SPromoExSpType3 (
    SPromoID        VARCHAR(20),
    ConditionAmount DECIMAL(18,4),
    Surcharge       DECIMAL(18,4),
    SPromoQuantity  DECIMAL(18,4)
);

-- 4 买满立减(按货品)
CREATE TABLE SPromoExSpType4 (
    SPromoID        VARCHAR(20),
    Surcharge       DECIMAL(18,4),
    ConditionAmount DECIMAL(18,4),
    SPromoAmount    DECIMAL(18,4)
);

-- 5 买满打折(按单)
CREATE TABLE SPromoExSpType5 (
    SPromoID        VARCHAR(20),
    Surcharge       DECIMAL(18,4),
    ConditionAmount DECIMAL(18,4),
    Discount        DECIMAL(18,4)
);

-- 6 买满立减(按单)
CREATE TABLE SPromoExSpType6 (
    SPromoID        VARCHAR(20),
    Surcharge       DECIMAL(18,4),
    ConditionAmount DECIMAL(18,4),
    SPromoAmount    DECIMAL(18,4)
);

-- 7 零售价促销: GroupID is text (the form filters it with TRIM).
CREATE TABLE SPromoExSpType7 (
    SPromoID          VARCHAR(20),
    GroupID           VARCHAR(10),
    Goods_No          VARCHAR(50),
    Goods_Name        VARCHAR(100),
    IsDiscount        BIT NOT NULL DEFAULT 0,
    Discount          DECIMAL(18,4),
    UnitPrice         DECIMAL(18,4) NOT NULL DEFAULT 0,
    ConditionQuantity DECIMAL(18,4),
    Surcharge         DECIMAL(18,4)
);

-- 8 买满促销(按货品)
CREATE TABLE SPromoExSpType8 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 9 VIP生日促销
CREATE TABLE SPromoExSpType9 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Discount          DECIMAL(18,4),
    Amount            DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 10 买一送一(同类货品)
CREATE TABLE SPromoExSpType10 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    SPromoQuantity    DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 11 付款方式促销: SelectByID adds PaymentName (from RetailPayment) after PaymentID.
CREATE TABLE SPromoExSpType11 (
    SPromoID          VARCHAR(20),
    PaymentID         VARCHAR(20),
    Discount          DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Surcharge         DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 12 Vip积分兑换货品
CREATE TABLE SPromoExSpType12 (
    SPromoID          VARCHAR(20),
    VipGrade          VARCHAR(20),
    IntegralAmount    DECIMAL(18,4),
    Goods_No          VARCHAR(50),
    Goods_Name        VARCHAR(100),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 13 买满金额打折(按货品)
CREATE TABLE SPromoExSpType13 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionAmount   DECIMAL(18,4),
    Discount          DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 14 代用券兑换货品 (the form only clears this table; its vouchers are in TokenCoil)
CREATE TABLE SPromoExSpType14 (
    SPromoID          VARCHAR(20),
    ConditionQuantity DECIMAL(18,4),
    Surcharge         DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 15 VIP按金额打折积分
CREATE TABLE SPromoExSpType15 (
    SPromoID       VARCHAR(20),
    VipGrade       VARCHAR(20),
    MinAmount      DECIMAL(18,4),
    MaxAmount      DECIMAL(18,4),
    Discount       DECIMAL(18,4),
    IntegralAmount DECIMAL(18,4)
);

-- 16 VIP积分倍数
CREATE TABLE SPromoExSpType16 (
    SPromoID VARCHAR(20),
    VipGrade VARCHAR(20),
    Multiple DECIMAL(18,4)
);

-- 17 买满金额开VIP卡
CREATE TABLE SPromoExSpType17 (
    SPromoID           VARCHAR(20),
    VipGrade           VARCHAR(20),
    ConditionAmount    DECIMAL(18,4),
    Surcharge          DECIMAL(18,4),
    IsIntegral         BIT NOT NULL DEFAULT 0,
    IsTakeEffect       BIT NOT NULL DEFAULT 0,
    EffectState        INT,
    WhetherTheDiscount INT
);

-- 19 会员特殊政策
CREATE TABLE SPromoExSpType19 (
    SPromoID          VARCHAR(20),
    VipGrade          VARCHAR(20),
    DiscountUpLimit   DECIMAL(18,4),
    DiscountDownLimit DECIMAL(18,4),
    Discount          DECIMAL(18,4),
    DiscountAmount    DECIMAL(18,4),
    Integral          DECIMAL(18,4)
);

-- 20 VIP生日促销(按等级)
CREATE TABLE SPromoExSpType20 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    VipGrade          VARCHAR(20),
    ConditionQuantity DECIMAL(18,4),
    Discount          DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 21 消费折现(仅限会员使用): SelectByID adds PaymentName (from RetailPayment) after PaymentID.
CREATE TABLE SPromoExSpType21 (
    SPromoID          VARCHAR(20),
    VipGrade          VARCHAR(20),
    PaymentID         VARCHAR(20),
    BackMoneyScale    DECIMAL(18,4),
    MinMoney          DECIMAL(18,4),
    MaxMoney          DECIMAL(18,4),
    BackMoney         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    Surcharge         DECIMAL(18,4),
    Price             DECIMAL(18,4)
);

-- 22 买满立减(按件数)
CREATE TABLE SPromoExSpType22 (
    SPromoID          VARCHAR(20),
    ConditionQuantity DECIMAL(18,4),
    SPromoAmount      DECIMAL(18,4),
    ConditionAmount   DECIMAL(18,4)
);

-- 23 购物赠送积分
CREATE TABLE SPromoExSpType23 (
    SPromoID    VARCHAR(20),
    VipGrade    VARCHAR(20),
    IsFirstSale BIT NOT NULL DEFAULT 1,
    Integral    DECIMAL(18,4)
);

-- 24 套装促销: ID (GUID text) links to SPromoEx24GoodsCondition.ID.
CREATE TABLE SPromoExSpType24 (
    SPromoID VARCHAR(20),
    ID       VARCHAR(50),
    Package  VARCHAR(100),
    Amount   DECIMAL(18,4)
);

-- 25 买满打折(按数量)
CREATE TABLE SPromoExSpType25 (
    SPromoID          VARCHAR(20),
    Surcharge         DECIMAL(18,4),
    ConditionQuantity DECIMAL(18,4),
    ContentQuantity   DECIMAL(18,4),
    Discount          DECIMAL(18,4)
);

-- 26 零售价促销(到颜色)
CREATE TABLE SPromoExSpType26 (
    SPromoID   VARCHAR(20),
    Goods_No   VARCHAR(50),
    Goods_Name VARCHAR(100),
    ColorID    VARCHAR(20),
    Color      VARCHAR(50),
    IsDiscount BIT NOT NULL DEFAULT 0,
    Discount   DECIMAL(18,4),
    UnitPrice  DECIMAL(18,4) NOT NULL DEFAULT 0
);

-- ============================================================================================
-- Vouchers (type 14) and VIP points
-- ============================================================================================

-- Vouchers issued by a type-14 bill: Count per VIP, each costing IntegralAmount points.
-- SelectByID returns them as "tokencoilList" (with the VIP Name joined).
CREATE TABLE TokenCoil (
    TokenCoilID   VARCHAR(30) NOT NULL PRIMARY KEY,
    SPromoID      VARCHAR(20),
    Vip           VARCHAR(20),
    TokenCoilType VARCHAR(50),
    PaymentID     VARCHAR(20),
    Amount        DECIMAL(18,4),
    Discount      DECIMAL(18,4),
    Integral      DECIMAL(18,4),
    TakeEffectDt  DATETIME,
    LapseDate     DATETIME,
    Operator      VARCHAR(20),
    Input_Date    DATETIME
);

-- VIPs a type-14 bill issued vouchers to.
CREATE TABLE TokenCoilVip (
    SPromoID VARCHAR(20),
    Vip      VARCHAR(20)
);

-- Points ledger: the balance of a VIP over a period is the sum of its rows in that period.
CREATE TABLE VipIntegral (
    Vip          VARCHAR(20),
    IntegralDate DATETIME,
    Integral     DECIMAL(18,4),
    SPromoID     VARCHAR(20),
    Memo         VARCHAR(200)
);

-- ============================================================================================
-- Master data
-- ============================================================================================

-- Promotion types with the display names the forms show.
CREATE TABLE SPromoExType (
    SPromoTypeID   VARCHAR(10) NOT NULL PRIMARY KEY,
    SPromoTypeName VARCHAR(50)
);

CREATE TABLE Company (
    Company_ID  VARCHAR(20) NOT NULL PRIMARY KEY,
    Company_Abv VARCHAR(50),
    Company_Na  VARCHAR(100)
);

CREATE TABLE RepOffice (
    RepOffice_ID  VARCHAR(20) NOT NULL PRIMARY KEY,
    RepOffice_Abv VARCHAR(50),
    RepOffice_Na  VARCHAR(100)
);

-- Stores, with the criteria columns the store conditions name (Mathod is 自营/专柜/加盟/代理/批发).
CREATE TABLE Customer (
    Customer_ID      VARCHAR(20) NOT NULL PRIMARY KEY,
    Customer_Na      VARCHAR(100),
    Region           VARCHAR(50),
    [Group]          VARCHAR(50),
    Mathod           VARCHAR(20),
    City             VARCHAR(50),
    FictitiousPerson VARCHAR(50),
    Sort             VARCHAR(50),
    Company_ID       VARCHAR(20),
    RepOffice_ID     VARCHAR(20),
    VipUseGroup      VARCHAR(50)
);

-- Dictionaries: the value column is named like the dictionary.
CREATE TABLE DictRegion (Region VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictGroup ([Group] VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictCity (City VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictFictitiousPerson (FictitiousPerson VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictSort (Sort VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictVipUseGroup (VipUseGroup VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictRange (Range VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictCategory (Category VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictPattern (Pattern VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictItem (Item VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictAuthorisation (Authorisation VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictMaterial (Material VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictSeason (Season VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictYear (Year VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictSex (Sex VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictUnit (Unit VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictProperty (Property VARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE DictTokenCoilCategory (BusinessType VARCHAR(50) NOT NULL PRIMARY KEY);

CREATE TABLE Brand (
    Brand     VARCHAR(50) NOT NULL PRIMARY KEY,
    BrandCode VARCHAR(20)
);

CREATE TABLE Supply (
    Supply_No  VARCHAR(20) NOT NULL PRIMARY KEY,
    Supply_Na  VARCHAR(100),
    Supply_Abv VARCHAR(50)
);

CREATE TABLE Goods (
    Goods_No      VARCHAR(50) NOT NULL PRIMARY KEY,
    Goods_Name    VARCHAR(100),
    UnitPrice     DECIMAL(18,4),
    Brand         VARCHAR(50),
    Range         VARCHAR(50),
    Category      VARCHAR(50),
    Pattern       VARCHAR(50),
    Item          VARCHAR(50),
    Authorisation VARCHAR(50),
    Material      VARCHAR(50),
    Season        VARCHAR(50),
    Year          VARCHAR(50),
    Sex           VARCHAR(50),
    Unit          VARCHAR(50),
    Property      VARCHAR(50),
    NewOld        VARCHAR(20),
    Supply_No     VARCHAR(20)
);

CREATE TABLE Color (
    ColorID VARCHAR(20) NOT NULL PRIMARY KEY,
    Color   VARCHAR(50)
);

CREATE TABLE GoodsColor (
    Goods_No VARCHAR(50),
    ColorID  VARCHAR(20)
);

-- Colours of each goods number.
CREATE VIEW vGoodsColor AS
    SELECT GoodsColor.Goods_No, GoodsColor.ColorID, Color.Color
    FROM GoodsColor LEFT JOIN Color ON Color.ColorID = GoodsColor.ColorID;

CREATE TABLE VipGrade (
    VipGrade     VARCHAR(20) NOT NULL PRIMARY KEY,
    VipGradeName VARCHAR(50),
    Discount     DECIMAL(18,4)
);

-- VIP cards. Integral is the current points balance (the ledger is VipIntegral).
CREATE TABLE Vip (
    Vip         VARCHAR(20) NOT NULL PRIMARY KEY,
    Name        VARCHAR(50),
    Sex         VARCHAR(10),
    VipGrade    VARCHAR(20),
    Birthday    DATETIME,
    Mobile      VARCHAR(20),
    Customer_ID VARCHAR(20),
    Integral    DECIMAL(18,4) DEFAULT 0
);

CREATE TABLE RetailPayment (
    PaymentID   VARCHAR(20) NOT NULL PRIMARY KEY,
    PaymentName VARCHAR(50)
);

-- ============================================================================================
-- Users and rights
-- ============================================================================================

CREATE TABLE Users (
    UserID      VARCHAR(20) NOT NULL PRIMARY KEY,
    UserName    VARCHAR(50),
    ChannelID   VARCHAR(20),
    IsAgentMode BIT NOT NULL DEFAULT 0,
    LanguageID  VARCHAR(10)
);

-- Stores a user may work with.
CREATE TABLE UserCustomerRight (
    UserID      VARCHAR(20),
    Customer_ID VARCHAR(20)
);

-- Module (and action) rights, e.g. SpromoBuyOneFreeOne, SpromoExUndoAction.
CREATE TABLE UserModuleRight (
    UserID   VARCHAR(20),
    ModuleID VARCHAR(50)
);

-- Brands a user may work with.
CREATE TABLE UserBrandRight (
    UserID VARCHAR(20),
    Brand  VARCHAR(50)
);

-- ============================================================================================
-- Bill numbers and the operation log
-- ============================================================================================

-- Last number handed out per prefix.
CREATE TABLE BillNo (
    Prefix VARCHAR(10) NOT NULL PRIMARY KEY,
    LastNo INT NOT NULL DEFAULT 0
);

CREATE TABLE OperateLog (
    LogID     INTEGER PRIMARY KEY AUTOINCREMENT,
    LogTime   DATETIME,
    LogType   INT,
    Dll       VARCHAR(100),
    Module    VARCHAR(100),
    Action    VARCHAR(50),
    BillID    VARCHAR(50),
    Memo      VARCHAR(500)
);
