-- Data\BL_DATA.MDB: the business tables of Bl_Model.sql, the system and dictionary tables, the 06 templates and their seed rows.
.read Bl_Model.sql

CREATE TABLE sysCtn_Paramter (CTN_CODE INTEGER, CTN_NAME TEXT, CTN_ABB TEXT, Task_Type TEXT);
CREATE TABLE sysParameters ([Key] TEXT PRIMARY KEY, [Value] TEXT, IsVisible INTEGER NOT NULL DEFAULT 0, sxh INTEGER);
CREATE TABLE sysUser (Name TEXT, [Key] TEXT);
INSERT INTO sysUser VALUES ('admin','21232f297a57a5a743894a0e4a801fc3');
CREATE TABLE sys_AnyFile (Business_Type TEXT, File_No TEXT, Num INTEGER);
INSERT INTO sys_AnyFile VALUES ('0902','C0902005,C0902007,C0902008',2);
CREATE TABLE sys_check (Pro_Type TEXT, Table_Name TEXT, Field_Name TEXT, remark TEXT);
INSERT INTO sys_check VALUES ('09','UT_LAND_MR','Pro_Name','基本信息中项目名称不能为空！'),
 ('09','UT_LAND_MR','CtnCode','基本信息中行政区代码不能为空！'),
 ('08','UT_LAND_APPLICATION','AppName','申请人名称不能为空！'),
 ('08','UT_LAND_APPLICATION','Land_StartDate','土地使用起始日期不能为空！'),
 ('08','UT_LAND_APPLICATION','Land_EndDate','土地使用终止日期不能为空！');

-- the tables export, import and delete move for each sub-business (Table_Name spelled as the code compares it)
CREATE TABLE sysTable_Dict (Table_Name TEXT, Business_Type TEXT, SortID INTEGER);
WITH t(Table_Name, Business_Type, SortID) AS (VALUES
 ('PRO_INFO','0901',1),('UT_LAND_MR','0901',2),('FILE_LIST','0901',3),
 ('PRO_INFO','0902',1),('UT_LAND_MR','0902',2),('FILE_LIST','0902',3),('UT_LAND_MR_PNT','0902',4),('UT_LAND_MR_PLOTSPE','0902',5),
 ('UT_LAND_MR_PLOT','0902',6),('UT_LAND_MR_PLOTPNT','0902',7),
 ('PRO_INFO','0818',1),('UT_LAND_APPLICATION','0818',2),('UT_LAND_APPLICATION_CHILD','0818',3),('FILE_LIST','0818',4),
 ('PRO_INFO','0601',1),('UT_LAND_DEVEL','0601',2),('UT_LAND_PRO','0601',3),('UT_LAND_NETA','0601',4),('UT_LAND_WATER','0601',5),
 ('UT_TJ_Neta','0601',6),('UT_LAND_ADJUST_STATE','0601',7),('UT_lAND_TYPE_INFO','0601',8),('FILE_LIST','0601',9),
 ('PRO_INFO','1001',1),('UT_LAND_PRP','1001',2),('FILE_LIST','1001',3),
 ('PRO_INFO','2301',1),('UT_Mineral','2301',2),('FILE_LIST','2301',3)),
 g(c) AS (VALUES ('1102'),('1103'),('1104'),('1105'))
INSERT INTO sysTable_Dict SELECT * FROM t
 UNION ALL SELECT n, c, s FROM g, (SELECT 'PRO_INFO' AS n, 1 AS s UNION ALL SELECT 'UT_GEOLOGIC_HD', 2 UNION ALL SELECT 'FILE_LIST', 3);

-- business types (the tree roots of each window) and the 06 combo-box dictionaries
CREATE TABLE SYS_DICTIONARY (id TEXT PRIMARY KEY, ID_PARENT_CODE TEXT, NA_DIC_NAME TEXT, ID_CHILD_CODE TEXT, NA_CHILD_NAME TEXT);
WITH d(p, n, c, cn) AS (VALUES
 ('06','业务类型','0601','土地开发整理项目审批'),
 ('08','业务类型','0818','土地抵押权登记'),
 ('09','业务类型','0901','压覆重要矿产资源审批'),
 ('09','业务类型','0902','压覆矿产资源申请调查'),
 ('10','业务类型','1001','土地资产处置审批'),
 ('11','业务类型','1102','地质灾害治理工程勘查单位资质审批'),
 ('11','业务类型','1103','地质灾害治理工程设计单位资质审批'),
 ('11','业务类型','1104','地质灾害治理工程施工单位资质审批'),
 ('11','业务类型','1105','地质灾害治理工程监理单位资质审批'),
 ('23','业务类型','2301','矿产资源储量评审备案'),
 ('06','土地平整工程','01','耕作田块修筑工程'),
 ('06','土地平整工程','02','耕作层地力保持工程'),
 ('06','农田水利工程','01','农渠'),
 ('06','农田水利工程','02','斗渠'),
 ('06','农田水利工程','03','排水沟'),
 ('06','农田水利工程','04','田间道桥'),
 ('06','农田水利工程','05','涵管'),
 ('06','农田水利工程','06','蓄水池'),
 ('06','田间道路工程','01','田间道'),
 ('06','田间道路工程','02','生产路'),
 ('06','田间道路工程','03','砼错车道'))
INSERT INTO SYS_DICTIONARY SELECT lower(hex(randomblob(16))), p, n, c, cn FROM d;

-- Sichuan's regions: Site is the code without its trailing 00 pairs (prefix of every region below), Sort_Order 3 characters a level
CREATE TABLE sysCanton_Code (Ctn_Code INTEGER PRIMARY KEY, Ctn_Name TEXT, Parent_Code INTEGER, Site TEXT, LAND_DP_NAME TEXT,
  Sort_Order TEXT, Town TEXT);
INSERT INTO sysCanton_Code (Ctn_Code, Ctn_Name, Parent_Code, Site, LAND_DP_NAME, Sort_Order) VALUES
 (510000,'四川省',0,'51','四川省国土资源厅','001'),
 (510100,'成都市',510000,'5101','成都市国土资源局','001001'),
 (510104,'锦江区',510100,'510104','成都市国土资源局锦江分局','001001001'),
 (510105,'青羊区',510100,'510105','成都市国土资源局青羊分局','001001002'),
 (510106,'金牛区',510100,'510106','成都市国土资源局金牛分局','001001003'),
 (510107,'武侯区',510100,'510107','成都市国土资源局武侯分局','001001004'),
 (510300,'自贡市',510000,'5103','自贡市国土资源局','001002'),
 (510302,'自流井区',510300,'510302','自贡市国土资源局自流井分局','001002001'),
 (510303,'贡井区',510300,'510303','自贡市国土资源局贡井分局','001002002'),
 (510700,'绵阳市',510000,'5107','绵阳市国土资源局','001003'),
 (510703,'涪城区',510700,'510703','绵阳市国土资源局涪城分局','001003001'),
 (510781,'江油市',510700,'510781','江油市国土资源局','001003002');

-- 06 templates: shown by a page while the project has no rows of its own (same columns as the project tables)
CREATE TABLE Land_Info (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Value TEXT, Sort INTEGER);
WITH m(n, s) AS (VALUES ('项目位置',1),('建设规模（亩）',2),('新增耕地面积（亩）',3),('总投资（万元）',4),('资金来源',5),('建设工期',6))
INSERT INTO Land_Info (ID, Pro_Name, Sort) SELECT lower(hex(randomblob(16))), n, s FROM m;
CREATE TABLE LAND_NETA_MODLE (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Type TEXT, Pro_Area DOUBLE, Pro_Money DOUBLE, Pro_MJTZ DOUBLE, Sort INTEGER);
CREATE TABLE Land_Water_Modle (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Type TEXT, Pro_SPEC TEXT, Pro_Num DOUBLE, Pro_Unit TEXT,
  Pro_Money DOUBLE, Pro_TZ TEXT, SUM_TJ DOUBLE, Sort INTEGER);
CREATE TABLE TJ_Neta_Modle (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Type TEXT, Pro_SPEC TEXT, Pro_Num DOUBLE, Pro_Unit TEXT,
  Pro_Money DOUBLE, Pro_TZ TEXT, SUM_TJ DOUBLE, Sort INTEGER);
CREATE TABLE LAND_ADJUST_MODLE (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Frist_Type TEXT, Second_Type TEXT, Third_Type TEXT,
  Adjust_Top DOUBLE, Adjust_Last DOUBLE, Areac_Change TEXT, Sort INTEGER);
CREATE TABLE LAND_TYPE_MODLE (ID TEXT PRIMARY KEY, Pro_Id TEXT, Frist_Type TEXT, Second_Type TEXT, Third_Type TEXT, Area DOUBLE,
  Romark TEXT, Sort INTEGER);
WITH m(f, s, t, n) AS (VALUES
 ('农用地','耕地','水田',1),('农用地','耕地','水浇地',2),('农用地','耕地','旱地',3),('农用地','园地','果园',4),
 ('农用地','林地','有林地',5),('农用地','其他农用地','农村道路',6),('农用地','其他农用地','田坎',7),
 ('建设用地','城镇村及工矿用地','村庄',8),('未利用地','其他土地','裸地',9))
INSERT INTO LAND_ADJUST_MODLE (ID, Frist_Type, Second_Type, Third_Type, Sort) SELECT lower(hex(randomblob(16))), f, s, t, n FROM m;
WITH m(f, s, t, n) AS (VALUES
 ('建设用地','城镇村及工矿用地','村庄',1),('建设用地','城镇村及工矿用地','采矿用地',2),('建设用地','交通运输用地','公路用地',3),
 ('未利用地','水域及水利设施用地','河流水面',4))
INSERT INTO LAND_TYPE_MODLE (ID, Frist_Type, Second_Type, Third_Type, Sort) SELECT lower(hex(randomblob(16))), f, s, t, n FROM m;
