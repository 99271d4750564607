-- Data\DataSource\Bl_Model.MDB: the empty business tables the export copies to ExportMdb\Model.mdb (and BL_DATA.sql reads first).
CREATE TABLE Pro_Info (ID TEXT PRIMARY KEY, Pro_Name TEXT, Business_Type TEXT);
CREATE TABLE File_List (ID TEXT PRIMARY KEY, Pro_Id TEXT, Style INTEGER, Current_File_Name TEXT, Source_File_Name TEXT, File_Size INTEGER,
  File_Type TEXT, File_Style TEXT, Page_No INTEGER, Remark TEXT, Modify_Date TEXT, Add_Date TEXT DEFAULT (datetime('now','localtime')),
  File_No TEXT, IsSum TEXT, Source_File_Path TEXT, SortID INTEGER);

-- 09 压覆矿产资源
CREATE TABLE UT_LAND_MR (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, CtnCode TEXT, NA_AREA_COORDINATE TEXT);
CREATE TABLE UT_LAND_MR_PNT (Id TEXT PRIMARY KEY, Pro_Id TEXT, RowId INTEGER, PNT_NO TEXT, X_COORD TEXT, Y_COORD TEXT, KT_TYPE TEXT, KT_KIND TEXT);
CREATE TABLE UT_LAND_MR_PLOTSPE (ID TEXT PRIMARY KEY, PROJID TEXT, TX_COMPUTATION_UNIT TEXT, TX_PRECISION TEXT, TX_PROJECTION_TYPE TEXT,
  TX_HOW_MANY_ANGLE TEXT, TX_TERRAIN_NO INTEGER, TX_COORD_SYS TEXT);
CREATE TABLE UT_LAND_MR_PLOT (ID TEXT PRIMARY KEY, PROJID TEXT, ID_SURVEY_BOUND TEXT, ID_PLOT_SORT INTEGER, NA_PLOT TEXT, ID_MAP TEXT,
  QT_BOUND INTEGER, TX_SHAPE_TYPE TEXT, ID_PLOT TEXT, QT_PLOT_AREA TEXT, TX_PLOT_USE TEXT);
CREATE TABLE UT_LAND_MR_PLOTPNT (ID TEXT PRIMARY KEY, PROJID TEXT, PLOTID TEXT, ID_BOUND TEXT, QT_X_COORDINATE TEXT, QT_Y_COORDINATE TEXT,
  QT_PLOT_RING INTEGER, ID_SORT INTEGER);

-- 08 土地登记 (LandRegistration: one column per text box, check box and radio button)
CREATE TABLE UT_LAND_APPLICATION (ID TEXT PRIMARY KEY, Pro_Id TEXT, Ctn_Code TEXT, Content TEXT, AppName TEXT, DocumentNo TEXT, Address TEXT,
  Zip_Code TEXT, LegalRRT TEXT, AgentName TEXT, AgentCFNo TEXT, Contact TEXT, ContactPh TEXT, ContactEmil TEXT, AgenciesName TEXT,
  AgenciesPh TEXT, TFName TEXT, TFDocumentNo TEXT, TFAddress TEXT, TFZip_Code TEXT, TFLegalRRT TEXT, TFAgentName TEXT, TFAgentCFNo TEXT,
  TFContact TEXT, TFContactPh TEXT, TFContactEmil TEXT, TFAgenciesName TEXT, TFAgenciesPh TEXT, Land_Located TEXT, Land_Area TEXT,
  Land_Use TEXT, Land_SDArea TEXT, Land_SDPrices TEXT, Land_AS_Prices TEXT, GetPrices TEXT, Battle_Located TEXT, Notes TEXT,
  Land_StartDate TEXT, Land_EndDate TEXT);
CREATE TABLE UT_LAND_APPLICATION_CHILD (ID TEXT PRIMARY KEY, Pro_Id TEXT, APOther INTEGER, Caveat_App INTEGER, Dissent_App INTEGER,
  Chang_App INTEGER, Right_Assignee INTEGER, APServed_Right INTEGER, APMortgagee INTEGER, APOwner INTEGER, APUse INTEGER, AP_Person INTEGER,
  APQiYe_Foreign INTEGER, APQiYe_Private INTEGER, APQiYe_JT INTEGER, APQiYe_GY INTEGER, APQiYe_Entity INTEGER, APQiYe_Other INTEGER,
  APQiYe_Stock INTEGER, APQiYe_GAT INTEGER, APQiYe_CT INTEGER, APEr INTEGER, APCause INTEGER, TFOther INTEGER, TFObligations INTEGER,
  TFRights INTEGER, TFEasement INTEGER, TFMortgagor INTEGER, TFPerson INTEGER, TFQiYe_Foreign INTEGER, TFQiYe_Private INTEGER,
  TFQiYe_JT INTEGER, TFQiYe_GY INTEGER, TFQiYe_Entity INTEGER, TFQiYe_Other INTEGER, TFQiYe_Stock INTEGER, TFQiYe_GAT INTEGER,
  TFQiYe_CT INTEGER, TFEr INTEGER, TFCause INTEGER, Ground INTEGER, Underground INTEGER, Surface INTEGER, Land_GuoYou INTEGER,
  Land_Farm INTEGER, Land_JiTi INTEGER, Land_Build INTEGER, Land_Housing INTEGER, Land_Agricultural INTEGER, Land_GY_TF INTEGER,
  Land_GY_CR INTEGER, Land_GY_CZ INTEGER, Land_GY_ZJ INTEGER, Land_GY_SQ INTEGER, Land_GY_Other INTEGER, Land_JT_HDPM INTEGER,
  Land_JT_Housing INTEGER, Land_JT_QiYe INTEGER, Land_JT_LY INTEGER, Land_JT_Other INTEGER, APPassport INTEGER, ID_Card INTEGER,
  APOfficerNO INTEGER, APWeaveNO INTEGER, APNoOther INTEGER, TFPassport INTEGER, TFID_Card INTEGER, TFOfficerNo INTEGER, TFWeaveNo INTEGER,
  TFNoOther INTEGER);

-- 10 土地资产, 11 地质灾害, 23 储量评审
CREATE TABLE UT_LAND_PRP (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, CtnCode TEXT);
CREATE TABLE UT_GEOLOGIC_HD (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, CtnCode TEXT, DataTime TEXT);
CREATE TABLE UT_Mineral (ID TEXT PRIMARY KEY, Pro_Id TEXT, report_name TEXT, Ctn_Code TEXT);

-- 06 土地开发 (the grids of the 06 pages)
CREATE TABLE UT_LAND_DEVEL (Pro_Id TEXT PRIMARY KEY, Pro_Name TEXT, Ctn_Code TEXT, task_type TEXT);
CREATE TABLE UT_LAND_PRO (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Value TEXT, Sort INTEGER);
CREATE TABLE UT_LAND_NETA (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Type TEXT, Pro_Area DOUBLE, Pro_Money DOUBLE, Pro_MJTZ DOUBLE, Sort INTEGER);
CREATE TABLE UT_LAND_WATER (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Type TEXT, Pro_SPEC TEXT, Pro_Num DOUBLE, Pro_Unit TEXT,
  Pro_Money DOUBLE, Pro_TZ TEXT, SUM_TJ DOUBLE, Sort INTEGER);
CREATE TABLE UT_TJ_Neta (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Pro_Type TEXT, Pro_SPEC TEXT, Pro_Num DOUBLE, Pro_Unit TEXT,
  Pro_Money DOUBLE, Pro_TZ TEXT, SUM_TJ DOUBLE, Sort INTEGER);
CREATE TABLE UT_LAND_ADJUST_STATE (ID TEXT PRIMARY KEY, Pro_Id TEXT, Pro_Name TEXT, Frist_Type TEXT, Second_Type TEXT, Third_Type TEXT,
  Adjust_Top DOUBLE, Adjust_Last DOUBLE, Areac_Change TEXT, Sort INTEGER);
CREATE TABLE UT_lAND_TYPE_INFO (ID TEXT PRIMARY KEY, Pro_Id TEXT, Frist_Type TEXT, Second_Type TEXT, Third_Type TEXT, Area DOUBLE,
  Romark TEXT, Sort INTEGER);
CREATE TABLE UT_LAND_COLLATE (ID TEXT PRIMARY KEY, Pro_Id TEXT);
CREATE TABLE UT_MAPSHEET (ID TEXT PRIMARY KEY, Pro_Id TEXT, Graph_No TEXT);
CREATE TABLE UT_PLOT (ID TEXT PRIMARY KEY, Pro_Id TEXT, Plot_No TEXT);

-- versions (compared on import up to the last '.'; the updater moves 09 from V1.4.3 to V1.4.4) and the materials dictionary
CREATE TABLE VERSION_MANAGER (Business_Id TEXT PRIMARY KEY, Version_Id TEXT);
INSERT INTO VERSION_MANAGER VALUES ('06','V1.0.0'),('08','V1.0.0'),('09','V1.4.3'),('10','V1.0.0'),('11','V1.0.0'),('23','V1.0.0');

CREATE TABLE sysFile_Dict (id INTEGER PRIMARY KEY AUTOINCREMENT, File_No TEXT, File_Name TEXT, task_type TEXT, format_require TEXT,
  remark TEXT, require INTEGER);
INSERT INTO sysFile_Dict (File_No, File_Name, task_type, format_require, remark, require) VALUES
 ('C0901001','关于xxxx压覆已查明重要矿产资源的申请函','0901','PDF','原件，加盖建设单位公章',0),
 ('C0901002','关于xxxx压覆已查明重要矿产资源的评估报告','0901','PDF','原件，报告和图件要符合存档要求，勘查单位法定代表人和总工程师签名并盖章',0),
 ('C0901003','建设单位委托地质勘查单位对建设项目影响区开展压覆已查明重要矿产资源评估并编制评估报告的委托书','0901','PDF','原件，加盖建设单位公章',0),
 ('C0901004','勘查单位对建设项目压覆已查明重要矿产资源评估报告的审查意见','0901','PDF','原件，勘查单位法定代表人和总工程师签名并盖章',0),
 ('C0901005','勘查单位勘查资格证复印件','0901','PDF','原件，加盖勘查单位印章',0),
 ('C0901006','评审机构对建设项目压覆已查明重要矿产资源评估报告的评审意见书','0901','PDF','原件，评审单位印章',0),
 ('C0901007','建设单位与矿业权人签订的协议','0901','PDF','原件',0),
 ('C0901008','省国土资源主管部门要求提交的其他有关材料（申请单位的有效通信地址和通讯方式、申请单位的委托书、经办人的有效身份证件等）','0901','PDF','原件',0),
 ('C0902001','采矿权报盘和探矿权报盘电子文件（采矿权用2000大地直角坐标，探矿权用经纬度坐标）','0902','XML|TXT','',0),
 ('C0902002','《四川省建设项目压覆已查明重要矿产资源情况调查表》','0902','PDF','原件，加盖单位公章',0),
 ('C0902003','建设项目立项或可行性（预可行性）研究的审批文件','0902','PDF','加盖单位公章',0),
 ('C0902004','其它材料','0902','PDF','',1),
 ('C0902005','建设单位委托地质勘查单位对建设项目区域内开展压覆已查明重要矿产资源调查的委托书','0902','PDF','原件，加盖单位公章',0),
 ('C0902006','勘查单位地质勘查资格证','0902','PDF','原件，加盖单位公章',0),
 ('C0902007','被委托地质勘查单位对具体经办人员的委托书（附身份证正反面扫描件）','0902','PDF','附身份证正反面扫描件',0),
 ('C0902008','建设单位和勘查单位对提供资料真实性的承诺书','0902','PDF','原件',0),
 ('C0818001','土地抵押权登记申请书','0818','PDF','原件',0),
 ('C0601001','其他附件','0601','PDF','',1),
 ('C1001001','其他附件','1001','PDF','',1),
 ('C2301001','其他附件','2301','PDF','',1);
WITH t(c) AS (VALUES ('1102'),('1103'),('1104'),('1105')),
 f(n, name, req) AS (VALUES
 ('001','申请人提交的换证或新申请资源的报告（加盖鲜章）,换证的应附上原资质正本（扫描件）',0),
 ('002','申请人对所提交的各项材料真实性负责的承诺书（加盖鲜章）',0),
 ('003','地质灾害治理工程勘察设计施工监理单位资质申请表',0),
 ('004','单位法人资格证明文件、设立单位的批准文件',0),
 ('005','在当地工商部门注册或者有关部门登记的证明材料',0),
 ('006','法定代表人和技术负责人任命、聘任文件及简历',0),
 ('007','资质申报表中所列技术人员的专业技术职称证书、身份证',0),
 ('008','承担的地质灾害治理工程勘查设计施工监理工作主要业绩以及有关证明文件',0),
 ('009','技术设备清单',0),
 ('010','管理水平与质量监控体系说明或认证体系文件',0),
 ('011','业务主管部门或单位所在地安监部门近五年来无质量安全事故的证明原件（须主管部门加盖鲜章）',0),
 ('012','如有外聘人员，应附上外聘人员与所在单位的聘用合同书原件或扫描件',0),
 ('013','其他附件',1))
INSERT INTO sysFile_Dict (File_No, File_Name, task_type, format_require, require) SELECT 'C' || c || n, name, c, 'PDF', req FROM t, f ORDER BY c, n;

-- the Jet system table the import asks for VERSION_MANAGER
CREATE VIEW MSysObjects AS SELECT name AS Name, type AS Type FROM sqlite_master;
