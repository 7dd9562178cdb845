-- Seed rows for a fresh promotions database: a few stores in two regions, goods with colours and
-- prices, VIPs and grades, payments, dictionaries, and two users (admin: every right; clerk: the
-- 华东 stores, one brand, no SpromoExUndoAction). No bills.

-- Promotion types (display names as the forms show them)
INSERT INTO SPromoExType (SPromoTypeID, SPromoTypeName) VALUES
    ('1',  '1 - 买一送一'),
    ('2',  '2 - 买满打折(按货品)'),
    ('3',  '3 - 买满赠送(按货品)'),
    ('4',  '4 - 买满立减(按货品)'),
    ('5',  '5 - 买满打折(按单)'),
    ('6',  '6 - 买满立减(按单)'),
    ('7',  '7 - 零售价促销'),
    ('8',  '8 - 买满促销(按货品)'),
    ('9',  '9 - VIP生日促销'),
    ('10', '10 - 买一送一(同类货品)'),
    ('11', '11 - 付款方式促销'),
    ('12', '12 - Vip积分兑换货品'),
    ('13', '13 - 买满金额打折(按货品)'),
    ('14', '14 - 代用券兑换货品'),
    ('15', '15 - VIP按金额打折积分'),
    ('16', '16 - VIP积分倍数'),
    ('17', '17 - 买满金额开VIP卡'),
    ('19', '19 - 会员特殊政策'),
    ('20', '20 - VIP生日促销(按等级)'),
    ('21', '21 - 消费折现(仅限会员使用)'),
    ('22', '22 - 买满立减(按件数)'),
    ('23', '23 - 购物赠送积分'),
    ('24', '24 - 套装促销'),
    ('25', '25 - 买满打折(按数量)'),
    ('26', '26 - 零售价促销(到颜色)');

-- Companies and offices
INSERT INTO Company (Company_ID, Company_Abv, Company_Na) VALUES
    ('CP01', '华东公司', '华东服饰有限公司'),
    ('CP02', '华南公司', '华南服饰有限公司');

INSERT INTO RepOffice (RepOffice_ID, RepOffice_Abv, RepOffice_Na) VALUES
    ('RO01', '上海办', '上海办事处'),
    ('RO02', '广州办', '广州办事处');

-- Store dictionaries
INSERT INTO DictRegion (Region) VALUES ('华东'), ('华南');
INSERT INTO DictGroup ([Group]) VALUES ('A组'), ('B组');
INSERT INTO DictCity (City) VALUES ('上海'), ('杭州'), ('南京'), ('广州'), ('深圳');
INSERT INTO DictFictitiousPerson (FictitiousPerson) VALUES ('张伟'), ('李娜');
INSERT INTO DictSort (Sort) VALUES ('旗舰店'), ('标准店');
INSERT INTO DictVipUseGroup (VipUseGroup) VALUES ('通用'), ('华南专用');

-- Stores
INSERT INTO Customer (Customer_ID, Customer_Na, Region, [Group], Mathod, City, FictitiousPerson, Sort, Company_ID, RepOffice_ID, VipUseGroup) VALUES
    ('C001', '上海南京路店', '华东', 'A组', '自营', '上海', '张伟', '旗舰店', 'CP01', 'RO01', '通用'),
    ('C002', '杭州西湖店',   '华东', 'A组', '加盟', '杭州', '张伟', '标准店', 'CP01', 'RO01', '通用'),
    ('C003', '南京新街口店', '华东', 'B组', '专柜', '南京', '张伟', '标准店', 'CP01', 'RO01', '通用'),
    ('C004', '广州天河店',   '华南', 'A组', '自营', '广州', '李娜', '旗舰店', 'CP02', 'RO02', '华南专用'),
    ('C005', '深圳福田店',   '华南', 'B组', '加盟', '深圳', '李娜', '标准店', 'CP02', 'RO02', '华南专用');

-- Goods dictionaries
INSERT INTO DictRange (Range) VALUES ('女装'), ('男装');
INSERT INTO DictCategory (Category) VALUES ('上衣'), ('裤子'), ('裙子');
INSERT INTO DictPattern (Pattern) VALUES ('修身'), ('宽松');
INSERT INTO DictItem (Item) VALUES ('T恤'), ('衬衫'), ('牛仔裤'), ('连衣裙');
INSERT INTO DictAuthorisation (Authorisation) VALUES ('自主'), ('授权');
INSERT INTO DictMaterial (Material) VALUES ('棉'), ('麻'), ('涤纶');
INSERT INTO DictSeason (Season) VALUES ('春'), ('夏'), ('秋'), ('冬');
INSERT INTO DictYear (Year) VALUES ('2024'), ('2025'), ('2026');
INSERT INTO DictSex (Sex) VALUES ('男'), ('女');
INSERT INTO DictUnit (Unit) VALUES ('件'), ('条');
INSERT INTO DictProperty (Property) VALUES ('正价'), ('特价');
INSERT INTO DictTokenCoilCategory (BusinessType) VALUES ('兑换券'), ('现金券');

INSERT INTO Brand (Brand, BrandCode) VALUES
    ('风尚', 'FS'),
    ('雅趣', 'YQ');

INSERT INTO Supply (Supply_No, Supply_Na, Supply_Abv) VALUES
    ('SP01', '上海华纺服饰有限公司', '华纺'),
    ('SP02', '广州锦绣制衣厂', '锦绣');

-- Goods
INSERT INTO Goods (Goods_No, Goods_Name, UnitPrice, Brand, Range, Category, Pattern, Item, Authorisation, Material, Season, Year, Sex, Unit, Property, NewOld, Supply_No) VALUES
    ('G1001', '纯棉圆领T恤',   99,  '风尚', '男装', '上衣', '宽松', 'T恤',   '自主', '棉',   '夏', '2025', '男', '件', '正价', '新品', 'SP01'),
    ('G1002', '修身牛仔裤',    299, '风尚', '男装', '裤子', '修身', '牛仔裤', '自主', '棉',   '秋', '2025', '男', '条', '正价', '新品', 'SP01'),
    ('G1003', '亚麻衬衫',      199, '风尚', '男装', '上衣', '修身', '衬衫',   '授权', '麻',   '春', '2024', '男', '件', '特价', '旧品', 'SP01'),
    ('G2001', '碎花连衣裙',    399, '雅趣', '女装', '裙子', '宽松', '连衣裙', '自主', '涤纶', '夏', '2025', '女', '件', '正价', '新品', 'SP02'),
    ('G2002', '女式雪纺衬衫',  259, '雅趣', '女装', '上衣', '修身', '衬衫',   '授权', '涤纶', '春', '2024', '女', '件', '特价', '旧品', 'SP02'),
    ('G2003', '高腰直筒裤',    329, '雅趣', '女装', '裤子', '修身', '牛仔裤', '自主', '棉',   '秋', '2026', '女', '条', '正价', '新品', 'SP02');

INSERT INTO Color (ColorID, Color) VALUES
    ('01', '黑色'),
    ('02', '白色'),
    ('03', '红色'),
    ('04', '蓝色');

INSERT INTO GoodsColor (Goods_No, ColorID) VALUES
    ('G1001', '01'), ('G1001', '02'),
    ('G1002', '04'),
    ('G1003', '02'), ('G1003', '04'),
    ('G2001', '03'), ('G2001', '02'),
    ('G2002', '02'),
    ('G2003', '01'), ('G2003', '04');

-- VIP grades and cards
INSERT INTO VipGrade (VipGrade, VipGradeName, Discount) VALUES
    ('01', '普通卡', 1),
    ('02', '银卡', 0.95),
    ('03', '金卡', 0.9);

INSERT INTO Vip (Vip, Name, Sex, VipGrade, Birthday, Mobile, Customer_ID, Integral) VALUES
    ('V0001', '王芳', '女', '03', '1985-03-12 00:00:00', '13800000001', 'C001', 1200),
    ('V0002', '刘洋', '男', '02', '1990-07-25 00:00:00', '13800000002', 'C002', 500),
    ('V0003', '陈静', '女', '01', '1995-11-08 00:00:00', '13800000003', 'C004', 80),
    ('V0004', '赵磊', '男', '03', '1988-01-30 00:00:00', '13800000004', 'C005', 3000);

INSERT INTO VipIntegral (Vip, IntegralDate, Integral, SPromoID, Memo) VALUES
    ('V0001', '2024-01-01 00:00:00', 1200, NULL, '期初积分'),
    ('V0002', '2024-01-01 00:00:00', 500,  NULL, '期初积分'),
    ('V0003', '2024-01-01 00:00:00', 80,   NULL, '期初积分'),
    ('V0004', '2024-01-01 00:00:00', 3000, NULL, '期初积分');

-- Payment methods
INSERT INTO RetailPayment (PaymentID, PaymentName) VALUES
    ('01', '现金'),
    ('02', '银行卡'),
    ('03', '代用券'),
    ('04', '储值卡');

-- Users and rights
INSERT INTO Users (UserID, UserName, ChannelID, IsAgentMode, LanguageID) VALUES
    ('admin', '管理员', '', 0, 'zh-CN'),
    ('clerk', '店员',   '', 0, 'zh-CN'),
    ('agent', '代理',   '', 1, 'zh-CN');

INSERT INTO UserCustomerRight (UserID, Customer_ID) VALUES
    ('admin', 'C001'), ('admin', 'C002'), ('admin', 'C003'), ('admin', 'C004'), ('admin', 'C005'),
    ('clerk', 'C001'), ('clerk', 'C002'), ('clerk', 'C003'),
    ('agent', 'C001'), ('agent', 'C002');

INSERT INTO UserBrandRight (UserID, Brand) VALUES
    ('admin', '风尚'), ('admin', '雅趣'),
    ('clerk', '风尚');

INSERT INTO UserModuleRight (UserID, ModuleID) VALUES
    ('admin', 'SpromoBuyOneFreeOne'),
    ('admin', 'SpromoDiscountAfterBuyForGoods'),
    ('admin', 'SpromoFreeAfterBuyForGoods'),
    ('admin', 'SpromoReduceAfterBuyForGoods'),
    ('admin', 'SpromoDiscountAfterBuyForBill'),
    ('admin', 'SpromoReduceAfterBuyForBill'),
    ('admin', 'SpromoRetailPrice'),
    ('admin', 'SpromoSaleAfterBuyForGoods'),
    ('admin', 'SpromoVipBirthDay'),
    ('admin', 'SpromoBuyOneFreeOneForSameType'),
    ('admin', 'SpromoRetailPayment'),
    ('admin', 'SpromoVipIntegralChangeGoods'),
    ('admin', 'SpromoAmountDiscountAfterBuyForGoods'),
    ('admin', 'SpromoTokencoilChangeGoods'),
    ('admin', 'SpromoVipDiscountIntegralForAmount'),
    ('admin', 'SpromoVipIntegralTimes'),
    ('admin', 'SpromoOpenVipAfterBuy'),
    ('admin', 'SpromoSpecialPolicy'),
    ('admin', 'SpromoVipBirthDayByGrade'),
    ('admin', 'SpromoSaleToCashByVip'),
    ('admin', 'SpromoReduceAfterBuyForItem'),
    ('admin', 'SpromoShoppingGivingIntegral'),
    ('admin', 'SpromoSaleToPackagePolicy'),
    ('admin', 'SpromoDiscountAfterFullQuantity'),
    ('admin', 'SpromoExUndoAction'),
    ('clerk', 'SpromoBuyOneFreeOne'),
    ('clerk', 'SpromoDiscountAfterBuyForGoods'),
    ('clerk', 'SpromoFreeAfterBuyForGoods'),
    ('clerk', 'SpromoReduceAfterBuyForGoods'),
    ('clerk', 'SpromoDiscountAfterBuyForBill'),
    ('clerk', 'SpromoReduceAfterBuyForBill'),
    ('clerk', 'SpromoRetailPrice'),
    ('clerk', 'SpromoSaleAfterBuyForGoods'),
    ('clerk', 'SpromoVipBirthDay'),
    ('clerk', 'SpromoBuyOneFreeOneForSameType'),
    ('clerk', 'SpromoRetailPayment'),
    ('clerk', 'SpromoVipIntegralChangeGoods'),
    ('clerk', 'SpromoAmountDiscountAfterBuyForGoods'),
    ('clerk', 'SpromoTokencoilChangeGoods'),
    ('clerk', 'SpromoVipDiscountIntegralForAmount'),
    ('clerk', 'SpromoVipIntegralTimes'),
    ('clerk', 'SpromoOpenVipAfterBuy'),
    ('clerk', 'SpromoSpecialPolicy'),
    ('clerk', 'SpromoVipBirthDayByGrade'),
    ('clerk', 'SpromoSaleToCashByVip'),
    ('clerk', 'SpromoReduceAfterBuyForItem'),
    ('clerk', 'SpromoShoppingGivingIntegral'),
    ('clerk', 'SpromoSaleToPackagePolicy'),
    ('clerk', 'SpromoDiscountAfterFullQuantity');

