using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using Valnomex.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandReport.Tests
{
    //测试输出目录下的 Data\BL_DATA.MDB：先留一份，每个测试前还原
    public class ShippedDatabase : IDisposable
    {
        public static readonly string Db = Path.Combine(Application.StartupPath, "Data", "BL_DATA.MDB");
        private readonly string keep = Db + ".shipped";

        public ShippedDatabase() { File.Copy(Db, keep, true); }

        public void Restore() { File.Copy(keep, Db, true); }

        public void Dispose() { Restore(); File.Delete(keep); }
    }

    public class BusinessTests : IClassFixture<ShippedDatabase>
    {
        private readonly ShippedDatabase shipped;
        private static readonly string Temp = Path.Combine(Path.GetTempPath(), "business-tests");

        public BusinessTests(ShippedDatabase db)
        {
            shipped = db;
            shipped.Restore();
            Directory.CreateDirectory(Temp);
        }

        //运行 act，回答其间弹出的消息框（Xvfb 下），返回各框的文字
        private static List<string> Answering(Action act, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == text.DeclaringType).ToList())
                    {
                        texts.Add((string)text.GetValue(f));
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return texts;
        }

        private static string NewProject(string name)
        {
            IDataAccess tran = SysParams.AccessConnection(true);
            string proId = new Pro_Info_Services().InsertData(name, "0902", tran);
            new UT_LAND_MR().InsertData(proId, name, "510104", tran);
            tran.Close(true);
            return proId;
        }

        private static string TempFile(string name, string text)
        {
            string path = Path.Combine(Temp, name);
            File.WriteAllText(path, text);
            return path;
        }

        private const string PlotTxt = "[属性描述]\n坐标系=2000国家大地坐标系\n几度分带=3\n投影类型=高斯克吕格\n计量单位=米\n带号=35\n精度=0.01\n转换参数=,,,,,,\n[地块坐标]\n"
            + "4,0.15,1,一号地块,面,H48G001001,建设用地,,@\nJ1,1,3300000.00,35500000.00\nJ2,1,3300000.00,35500100.00\nJ3,1,3300015.00,35500100.00\nJ1,1,3300000.00,35500000.00\n"
            + "4,0.05,2,二号地块,面,H48G001001,建设用地,,@\nJ1,1,3300200.00,35500200.00\nJ2,1,3300200.00,35500250.00\nJ3,1,3300210.00,35500250.00\nJ1,1,3300200.00,35500200.00\n";

        [Fact]
        public void RegionParameterIsStoredAndReadBack()
        {
            SysTableClass sys = new SysTableClass();
            Assert.Empty(sys.Get_sysCtn_Paramter().Rows);
            sys.Insert_sysCtn_Paramter(510104, "锦江区", sys.Get_sysCtn_Site(510104), "09");
            sys.Updata_sysCtn_Paramter("08");
            DataRow row = sys.Get_sysCtn_Paramter().Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 510104L, "锦江区", "510104", "08" }, row.ItemArray);
            Assert.Equal("成都市", sys.Get_sysCtn_Name(510100));
            Assert.Equal("'510100','510000'", sys.GetCtnCode(510104));
            Assert.Equal(3, SysTableClass.CheckImportCtnCode("510100", "510104"));
            Assert.Equal(2, SysTableClass.CheckImportCtnCode("510104", "510100"));
            Assert.Equal(4, SysTableClass.CheckImportCtnCode("510104", "510302"));
        }

        [Fact]
        public void ProjectIsCreatedRenamedAndDeletedWithItsFiles()
        {
            string proId = NewProject("压覆测试项目");
            string folder = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.pdf"), "pdf");
            UT_Land_Devel_TableClass devel = new UT_Land_Devel_TableClass();
            NewProject("另一项目");

            Assert.False(devel.Rename(proId, "另一项目", "09"));
            Assert.True(devel.Rename(proId, "改名项目", "09"));
            Assert.Equal("改名项目", new UT_LAND_MR().GetData(proId).Rows[0]["Pro_Name"]);
            Assert.Equal("0902", new Pro_Info_Services().GetData("0902").Select("Pro_Name='改名项目'").Single()["Business_Type"]);

            new Pro_Info_Services().DeleteAllData(proId);
            Assert.Empty(devel.GetData(proId).Rows);
            Assert.Empty(new UT_LAND_MR().GetData(proId).Rows);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void RegistrationProjectRenameReachesTheApplication()
        {
            IDataAccess tran = SysParams.AccessConnection(true);
            string proId = new Pro_Info_Services().InsertData("土地登记项目", "0818", tran);
            new UT_LAND_APPLICATION_Services().InsertData(proId, "510104", tran);
            tran.Close(true);

            Assert.True(new UT_Land_Devel_TableClass().Rename(proId, "抵押登记项目", "08"));
            Assert.Equal("抵押登记项目", new UT_LAND_APPLICATION_Services().GetData(proId).Rows[0]["AppName"]);
            Assert.False(new sysCheckServices().GetDYCheck(proId));
        }

        [Fact]
        public void AttachmentIsAddedFoundAndDeleted()
        {
            string proId = NewProject("附件项目");
            BL_File_List_TableClass files = new BL_File_List_TableClass();
            string current = Guid.NewGuid().ToString();
            files.InsertData(proId, 3, current, "委托书.pdf", 2048, ".pdf", "电子文档", 2, "原件", "2020-1-5", "C0902005");

            DataRow row = files.GetDataByFile_Np(proId, "C0902005", "委托书.pdf").Rows.Cast<DataRow>().Single();
            Assert.Equal(current, row["Current_File_Name"]);
            Assert.Equal("2020-1-5", row["Modify_Date"]);
            Assert.Single(files.GetDataByFile_NoAndPro_ID(proId, "C0902005").Rows);
            DataTable dict = new SysTableClass().Get_sysFileDict("0902", proId);
            Assert.Equal(8, dict.Rows.Count);
            Assert.Equal(1L, dict.Select("File_No='C0902005'")[0]["num"]);
            Assert.Equal("否", dict.Select("File_No='C0902004'")[0]["require"]);

            files.DeleteData(row["ID"].ToString());
            Assert.Empty(files.GetDataByFile_NoAndPro_ID(proId, "C0902005").Rows);
        }

        [Fact]
        public void RequiredMaterialsWithAnAtLeastTwoGroup()
        {
            string proId = NewProject("材料检查项目");
            sys_AnyFileServices any = new sys_AnyFileServices();
            DataRow group = any.GetDataByBusiness_Type("0902").Rows.Cast<DataRow>().Single();
            string[] groupFiles = group["File_No"].ToString().Split(',');
            SysTableClass sys = new SysTableClass();

            Assert.Equal(new[] { "C0902001", "C0902002", "C0902003", "C0902006" },
                sys.GetRequireById("0902", groupFiles).Rows.Cast<DataRow>().Select(r => r["File_No"].ToString()).OrderBy(s => s));
            Assert.Equal(3, sys.GetRequire("0902", groupFiles).Rows.Count);
            Assert.Single(any.GetDataByBusiness_Type("0902", "C0902007").Rows);

            BL_File_List_TableClass files = new BL_File_List_TableClass();
            files.InsertData(proId, 3, Guid.NewGuid().ToString(), "委托书.pdf", 1, ".pdf", "电子文档", 1, "", "2020-1-5", "C0902005");
            Assert.True(groupFiles.Count(f => any.GetDataNum(proId, f) > 0) < Convert.ToInt32(group["Num"]));
            files.InsertData(proId, 3, Guid.NewGuid().ToString(), "承诺书.pdf", 1, ".pdf", "电子文档", 1, "", "2020-1-5", "C0902008");
            Assert.Equal(2, groupFiles.Count(f => any.GetDataNum(proId, f) > 0));
        }

        [Fact]
        public void RequiredFieldCheckShowsItsMessage()
        {
            IDataAccess tran = SysParams.AccessConnection(true);
            string proId = new Pro_Info_Services().InsertData("字段检查项目", "0902", tran);
            new UT_LAND_MR().InsertData(proId, "字段检查项目", "", tran);
            tran.Close(true);
            sysCheckServices check = new sysCheckServices();

            List<string> messages = check.GetDataByType("09").Rows.Cast<DataRow>()
                .Where(r => check.GetCheck(r["Field_Name"].ToString(), r["Table_Name"].ToString(), proId).Rows[0][r["Field_Name"].ToString()].ToString() == "")
                .Select(r => r["remark"].ToString()).ToList();
            Assert.Equal(new[] { "基本信息中行政区代码不能为空！" }, messages);
        }

        [Fact]
        public void ProjectIsExportedToAZipAndImportedIntoAFreshDatabase()
        {
            string proId = NewProject("导出项目");
            Assert.Equal("", PlotHelper.PlotImport(proId, TempFile("plots.txt", PlotTxt)));
            string folder = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "调查表.pdf"), "pdf");
            new BL_File_List_TableClass().InsertData(proId, 3, "调查表", "调查表.pdf", 3, ".pdf", "电子文档", 1, "", "2020-1-5", "C0902002");
            string zip = Path.Combine(Temp, "导出项目.zip");
            File.Delete(zip);

            int progress = 0;
            ExportMDB export = new ExportMDB(proId, zip, "0902");
            export.ExportProgress += (p, c, fp, fc, f) => progress++;
            Assert.Equal(new[] { "数据导出成功！" }, Answering(export.StartExport));
            Assert.True(File.Exists(zip) && progress > 0);

            shipped.Restore();
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "数据导入成功" }, Import(zip));
            Assert.Equal("导出项目", new Pro_Info_Services().GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            Assert.Equal(2, PlotHelper.GetPlots(proId).Rows.Count);
            Assert.Single(new BL_File_List_TableClass().GetDataByFile_NoAndPro_ID(proId, "C0902002").Rows);
            Assert.True(File.Exists(Path.Combine(folder, "调查表.pdf")));

            //再导入：覆盖已有项目（连同地块）
            Assert.Equal(new[] { "该项目已存在,确定覆盖吗？", "数据导入成功" }, Import(zip, DialogResult.Yes));
            Assert.Equal(2, PlotHelper.GetPlots(proId).Rows.Count);

            //版本不同则拒绝
            shipped.Restore();
            Directory.Delete(folder, true);
            CurrencyFunction.RunSql("update VERSION_MANAGER set Version_Id='V1.5.0' where Business_Id='09'");
            Assert.Equal(new[] { "无法导入，因为版本不对，请确认版本后再导入！" }, Import(zip));
            Assert.Empty(new Pro_Info_Services().GetDataByPro_Id(proId).Rows);
            //拒绝后的事务已结束：之后新建的项目写进了文件
            NewProject("拒绝后新建");
            using (Mono.Data.Sqlite.SqliteConnection conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + ShippedDatabase.Db))
            {
                conn.Open();
                Assert.Equal(1L, new Mono.Data.Sqlite.SqliteCommand("select count(*) from Pro_Info where Pro_Name='拒绝后新建'", conn).ExecuteScalar());
            }
        }

        private static List<string> Import(string zip, DialogResult answer = DialogResult.OK)
        {
            int progress = 0;
            ImportMDB import = new ImportMDB(zip, "09");
            import.ImportProgress += (p, c, fp, fc, f) => progress++;
            string cwd = Environment.CurrentDirectory;
            List<string> texts = Answering(import.ImportMdbFun, answer);
            Environment.CurrentDirectory = cwd;
            Assert.True(progress > 0);
            return texts;
        }

        [Fact]
        public void WindowStateIsStoredAndLoaded()
        {
            FrmState state = new FrmState();
            state.InsertFrmState(2, 10, 20, 800, 600, 200, 300);
            state.InsertFrmState(1, 10, 20, 1024, 768, 200, 300);
            Dictionary<string, string> values = state.LoadFrmState().Rows.Cast<DataRow>().ToDictionary(r => r["Key"].ToString(), r => r["Value"].ToString());
            Assert.Equal(7, values.Count);
            Assert.Equal("1", values["窗体状态"]);
            Assert.Equal("1024", values["窗体的宽度"]);
            Assert.Equal("300", values["拆分栏纵向位置"]);
        }

        [Fact]
        public void EngineeringGridsAreSavedAndReadBack()
        {
            string pid = Guid.NewGuid().ToString();
            Land_NetaServices neta = new Land_NetaServices();
            Assert.Empty(neta.GetData().Rows);
            Save(neta.GetData(pid), t => neta.DelDataByPid(pid, t), t => neta.GetData(pid, t), (d, t) => neta.Update(d, t),
                new Dictionary<string, object> { { "Pro_Id", pid }, { "Pro_Type", "耕作田块修筑工程" }, { "Pro_Area", 12.5 }, { "Pro_Money", 30.0 }, { "Pro_MJTZ", 2.4 }, { "Sort", 1 } });
            Assert.Equal(12.5, neta.GetData(pid).Rows[0]["Pro_Area"]);

            Land_WaterServices water = new Land_WaterServices();
            TJ_NetaServices road = new TJ_NetaServices();
            Dictionary<string, object> values = new Dictionary<string, object> { { "Pro_Id", pid }, { "Pro_Name", "斗渠" }, { "Pro_Type", "输水工程" },
                { "Pro_SPEC", "0.4×0.4" }, { "Pro_Num", 200.0 }, { "Pro_Unit", "米" }, { "Pro_Money", 100.0 }, { "Pro_TZ", "0.5万元/米" }, { "SUM_TJ", 0.5 }, { "Sort", 1 } };
            Save(water.GetData(), t => water.DelDataByPid(pid, t), t => water.GetData(pid, t), (d, t) => water.Update(d, t), values);
            Save(road.GetData(), t => road.DelDataByPid(pid, t), t => road.GetData(pid, t), (d, t) => road.Update(d, t), values);
            Assert.Equal("0.5万元/米", water.GetData(pid).Rows[0]["Pro_TZ"]);
            Assert.Equal(200.0, road.GetData(pid).Rows[0]["Pro_Num"]);

            //再保存：先删后插，仍是一行
            Save(water.GetData(pid), t => water.DelDataByPid(pid, t), t => water.GetData(pid, t), (d, t) => water.Update(d, t), values);
            Assert.Single(water.GetData(pid).Rows);
        }

        //页面的保存：删除项目原有行，按网格的行新建，一个事务内写回
        private static void Save(DataTable grid, Action<IDataAccess> delete, Func<IDataAccess, DataTable> read,
            Action<DataTable, IDataAccess> update, Dictionary<string, object> values)
        {
            IDataAccess da = SysParams.AccessConnection(true);
            delete(da);
            DataTable dt = read(da);
            DataRow row = dt.NewRow();
            row["ID"] = Guid.NewGuid().ToString();
            foreach (KeyValuePair<string, object> v in values.Where(v => grid.Columns.Contains(v.Key))) row[v.Key] = v.Value;
            dt.Rows.Add(row);
            update(dt, da);
            da.Close(true);
        }

        [Fact]
        public void AdjustAndTypeGridsAreSavedFromTheirTemplates()
        {
            string pid = Guid.NewGuid().ToString();
            landAdjust adjust = new landAdjust();
            DataTable dt = adjust.GetData(pid);
            foreach (DataRow m in adjust.GetData().Rows)
            {
                DataRow r = dt.Rows.Add(m.ItemArray);
                r["ID"] = Guid.NewGuid().ToString();
                r["Pro_Id"] = pid;
            }
            adjust.Update(dt);
            dt = adjust.GetData(pid);
            dt.Select("Third_Type='水田'")[0]["Adjust_Top"] = 10.5;
            dt.Select("Third_Type='旱地'")[0]["Adjust_Top"] = 4.5;
            adjust.Update(dt);
            dt = adjust.GetData(pid);
            Assert.Equal(9, dt.Rows.Count);
            Assert.Equal(15.0, Convert.ToDouble(dt.Compute("Sum(Adjust_Top)", "Second_Type='耕地'")));
            Assert.Equal(new[] { "水田", "水浇地", "旱地" }, adjust.SelThird(pid, "耕地").Rows.Cast<DataRow>().Select(r => r["Third_Type"]));

            land_type type = new land_type();
            DataTable types = type.GetData(pid);
            foreach (DataRow m in type.GetData().Rows)
            {
                DataRow r = types.Rows.Add(m.ItemArray);
                r["ID"] = Guid.NewGuid().ToString();
                r["Pro_Id"] = pid;
            }
            type.Update(types);
            types = type.GetData(pid);
            types.Rows[0]["Area"] = 3.25;
            types.Rows[0]["Romark"] = "保留";
            type.Update(types);
            Assert.Equal(3.25, type.GetData(pid).Rows[0]["Area"]);
            Assert.Equal(4, type.GetData(pid).Rows.Count);
        }

        [Fact]
        public void MiningPointsAreReadFromTxtAndXml()
        {
            string proId = NewProject("坐标项目");
            UT_LAND_MR mr = new UT_LAND_MR();
            string txt = TempFile("采矿权.txt", "[采矿权报盘]\n矿区名称=测试矿\n矿区范围拐点坐标与标高的总行数=5\n1=1,3300000.00,35500000.00\n"
                + "2=2,3300000.00,35500100.00\n3=3,3300100.00,35500100.00\n4=4,3300100.00,35500000.00\n5=标高,1200,800,1,1\n");
            Assert.Equal("导入坐标成功！", mr.InsertTxtPnt(proId, txt));
            DataTable pnt = mr.GetPntDate(proId);
            Assert.Equal(new[] { "1", "2", "3", "4", "*" }, pnt.Rows.Cast<DataRow>().Select(r => r["PNT_NO"].ToString()));
            Assert.Equal(3300100.0, Convert.ToDouble(pnt.Rows[2]["X_COORD"]));
            Assert.Equal("1", pnt.Rows[4]["KT_TYPE"]);

            string ck = "1,4,1,3300000.00,35500000.00,2,3300000.00,35500100.00,3,3300100.00,35500100.00,4,3300100.00,35500000.00,1200,800,1,1";
            Assert.Equal("导入坐标成功！", mr.InsertTxtPnt(proId, TempFile("采矿权.xml", "<?xml version=\"1.0\"?><ROOT><DATA><NA_AREA_COORDINATE>" + ck + "</NA_AREA_COORDINATE></DATA></ROOT>")));
            Assert.Equal(5, mr.GetPntDate(proId).Rows.Count);

            string tk = "1,4,3300000,35500000,3300000,35500100,3300100,35500100,3300100,35500000,0,0,0";
            Assert.Equal("导入坐标成功！", mr.TK_InsertTxtPnt(proId, TempFile("探矿权.xml", "<?xml version=\"1.0\"?><ROOT><DATA><NA_AREA_COORDINATE>" + tk + "</NA_AREA_COORDINATE></DATA></ROOT>")));
            pnt = mr.Get_TKPntDate(proId);
            Assert.Equal(5, pnt.Rows.Count);
            Assert.Equal("3300100.0000000", pnt.Rows[2]["X_COORD"]);
            Assert.Equal(tk, mr.GetData(proId).Rows[0]["NA_AREA_COORDINATE"]);
            Assert.True(mr.GetPntCount(proId));

            //不合格的文件不动已有的坐标
            string noTxt = TempFile("非报盘.txt", "[采矿权报盘]\n矿区名称=测试矿\n"), noXml = TempFile("非报盘.xml", "<?xml version=\"1.0\"?><ROOT><DATA/></ROOT>");
            Assert.StartsWith("导入失败", mr.InsertTxtPnt(proId, noTxt));
            Assert.StartsWith("导入失败", mr.InsertTxtPnt(proId, noXml));
            Assert.StartsWith("导入失败", mr.TK_InsertTxtPnt(proId, noTxt));
            Assert.StartsWith("导入失败", mr.TK_InsertTxtPnt(proId, noXml));
            Assert.Equal(5, mr.GetPntDate(proId).Rows.Count);
        }

        [Fact]
        public void PlotsAreReadFromTxtAndXls()
        {
            string proId = NewProject("地块项目");
            Assert.Equal("", PlotHelper.PlotImport(proId, TempFile("地块.txt", PlotTxt)));
            DataTable plots = PlotHelper.GetPlots(proId);
            Assert.Equal(new[] { "一号地块", "二号地块" }, plots.Rows.Cast<DataRow>().Select(r => r["NA_PLOT"]));
            Assert.Equal(new[] { "J1", "J2", "J3", "J1" }, PlotHelper.GetPntData(plots.Rows[0]["ID"].ToString()).Rows.Cast<DataRow>().Select(r => r["ID_BOUND"]));
            Assert.Equal(35L, new UT_LAND_MR().GetSPEData(proId).Rows[0]["TX_TERRAIN_NO"]);

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            string[][] lines = {
                new[] { "[属性描述]" },
                new[] { "格式版本号", "1.0", "数据产生单位", "测试单位", "数据产生日期", "2020-1-5", "坐标系", "2000国家大地坐标系", "几度分带", "3" },
                new[] { "投影类型", "高斯克吕格", "计量单位", "米", "带号", "36", "精度", "0.01", "转换参数", "0|0|0|0|0|0|0" },
                new[] { "[地块坐标]" }, new[] { "3,0.01,1,表格地块,面,H48G001001,建设用地,,@" },
                new[] { "J1", "1", "3300000.00", "36500000.00" }, new[] { "J2", "1", "3300000.00", "36500010.00" }, new[] { "J3", "1", "3300010.00", "36500010.00" } };
            for (int r = 0; r < lines.Length; r++)
                for (int c = 0; c < lines[r].Length; c++) (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(lines[r][c]);
            string xls = Path.Combine(Temp, "地块.xls");
            using (FileStream fs = File.Create(xls)) book.Write(fs);
            Assert.Equal("", PlotHelper.PlotImportExcel(proId, xls));
            Assert.Equal("表格地块", PlotHelper.GetPlots(proId).Rows.Cast<DataRow>().Single()["NA_PLOT"]);
            Assert.Equal(36L, new UT_LAND_MR().GetSPEData(proId).Rows[0]["TX_TERRAIN_NO"]);

            Assert.Equal("导入的文档中坐标格式不符合规范！", PlotHelper.PlotImport(proId, TempFile("坏地块.txt", PlotTxt.Replace("J2,1,3300000.00", "J2,1,330000.00"))));
            Assert.Equal("表格地块", PlotHelper.GetPlots(proId).Rows.Cast<DataRow>().Single()["NA_PLOT"]);
        }

        //按页面导出：网格的列名即字典的键
        private static HSSFWorkbook ExportGrid(string caption, Dictionary<string, string> dic, string[][] rows, Action<ExportExclService> export)
        {
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add("ID", "ID");
                foreach (string key in dic.Keys) grid.Columns.Add(key, dic[key]);
                foreach (string[] r in rows) grid.Rows.Add(new object[] { "" }.Concat(r).ToArray());
                string prefix = Path.Combine(Temp, "测试项目");
                File.Delete(prefix + caption + ".xls");
                int progress = 0;
                ExportExclService service = new ExportExclService(caption, grid, prefix, dic);
                service.ExportProgress += (p, c, fp, fc, f) => progress++;
                Assert.Equal(new[] { "导出成功！" }, Answering(() => export(service)));
                Assert.Equal(1, progress);
                using (FileStream fs = File.OpenRead(prefix + caption + ".xls")) return new HSSFWorkbook(fs);
            }
        }

        private static string Cell(ISheet sheet, string a1)
        {
            NPOI.SS.Util.CellReference r = new NPOI.SS.Util.CellReference(a1);
            return sheet.GetRow(r.Row)?.GetCell(r.Col)?.StringCellValue;
        }

        private static string[] Merged(ISheet sheet)
        {
            return Enumerable.Range(0, sheet.NumMergedRegions).Select(i => sheet.GetMergedRegion(i).FormatAsString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ExcelExportWritesEachLayout()
        {
            HSSFWorkbook book = ExportGrid("土地平整工程", new Dictionary<string, string> { { "Pro_Type", "工程类别" }, { "Pro_Area", "面积（亩）" }, { "Pro_Money", "工程施工费（万元）" }, { "Pro_MJTZ", "亩均投资（万元/亩）" } },
                new[] { new[] { "耕作田块修筑工程", "12.5", "30", "2.4" }, new[] { "小计", "12.5", "30", "" } }, s => s.ExportExcel());
            ISheet sheet = book.GetSheet("Sheet1");
            Assert.Equal(new[] { "土地平整工程", "工程类别", "耕作田块修筑工程", "小计", "2.4" }, new[] { "A1", "A2", "A3", "A4", "D3" }.Select(a => Cell(sheet, a)));
            Assert.Equal(new[] { "A1:D1" }, Merged(sheet));
            ICell title = sheet.GetRow(0).GetCell(0);
            Assert.Equal(20, title.CellStyle.GetFont(book).FontHeightInPoints);
            Assert.True(title.CellStyle.GetFont(book).IsBold);
            Assert.False(sheet.GetRow(2).GetCell(0).CellStyle.GetFont(book).IsBold);
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(3).GetCell(3).CellStyle.BorderBottom);
            Assert.Equal(HorizontalAlignment.Left, sheet.GetRow(2).GetCell(1).CellStyle.Alignment);

            book = ExportGrid("农田水利工程", new Dictionary<string, string> { { "Pro_Name", "工程名称" }, { "Pro_Type", "工程类别" }, { "Pro_SPEC", "规格" },
                { "Pro_Num", "数量" }, { "Pro_Unit", "单位" }, { "Pro_Money", "投资（万元）" }, { "Pro_TZ", "单位投资" } },
                new[] { new[] { "斗渠", "输水工程", "0.4×0.4", "200", "米", "100", "0.5万元/米" }, new[] { "小计", "小计", "小计", "", "", "100", "" } }, s => s.ExportExcelNeta());
            sheet = book.GetSheet("Sheet1");
            Assert.Equal(new[] { "A1:G1", "A4:C4" }, Merged(sheet));
            Assert.Equal(new[] { "农田水利工程", "单位投资", "0.5万元/米", "小计", "100" }, new[] { "A1", "G2", "G3", "A4", "F4" }.Select(a => Cell(sheet, a)));

            book = ExportGrid("项目区土地利用调整情况表", new Dictionary<string, string> { { "Frist_Type", "一级类" }, { "Second_Type", "二级类" }, { "Third_type", "三级类" },
                { "Adjust_Top", "整理前" }, { "Adjust_Last", "整理后" }, { "Areac_Change", "面积增减" } },
                new[] { new[] { "农用地", "耕地", "水田", "10", "12", "+2" }, new[] { "农用地", "耕地", "旱地", "5", "3", "-2" }, new[] { "农用地", "耕地", "小计", "15", "15", "" },
                    new[] { "农用地", "合计", "合计", "15", "15", "" }, new[] { "总计", "总计", "总计", "15", "15", "" } }, s => s.ExportTasksAdjust());
            sheet = book.GetSheet("Sheet1");
            Assert.Equal(new[] { "A1:F1", "A2:C2", "A4:A7", "A8:C8", "B4:B6", "B7:C7", "D2:E2", "F2:F3" }, Merged(sheet));
            Assert.Equal(new[] { "土地分类", "幅员面积", "面积增减（+、-）", "整理后", "农用地", "耕地", "水田", "合计", "总计", "-2" },
                new[] { "A2", "D2", "F2", "E3", "A4", "B4", "C4", "B7", "A8", "F5" }.Select(a => Cell(sheet, a)));
            Assert.Equal(HorizontalAlignment.Center, sheet.GetRow(4).GetCell(3).CellStyle.Alignment);

            book = ExportGrid("项目区不参与整理地类明细表", new Dictionary<string, string> { { "Frist_Type", "一级类" }, { "Second_Type", "二级类" }, { "Third_Type", "三级类" },
                { "Area", "面积" }, { "Romark", "备注" } },
                new[] { new[] { "建设用地", "城镇村及工矿用地", "村庄", "3.25", "保留" }, new[] { "建设用地", "城镇村及工矿用地", "采矿用地", "1", "" },
                    new[] { "建设用地", "交通运输用地", "公路用地", "2", "" }, new[] { "合计", "合计", "合计", "6.25", "" } }, s => s.ExportTasksType());
            sheet = book.GetSheet("Sheet1");
            Assert.Equal(new[] { "A1:E1", "A2:C2", "A4:A6", "A7:C7", "B4:B5", "D2:D3", "E2:E3" }, Merged(sheet));
            Assert.Equal(new[] { "不参与整理面积", "备注", "建设用地", "城镇村及工矿用地", "公路用地", "合计", "6.25", "保留" },
                new[] { "D2", "E2", "A4", "B4", "C6", "A7", "D7", "E4" }.Select(a => Cell(sheet, a)));
        }

        [Fact]
        public void RegionTreeFollowsTheParentCodes()
        {
            DataTable all = TreeViewDataPack.GetTreeData();
            Assert.Equal(510000L, all.Rows[0]["CTN_CODE"]);
            Assert.Equal(new[] { "成都市", "自贡市", "绵阳市" }, TreeViewDataPack.GetChileNode(510000, all).Cast<DataRowView>().Select(r => r["CTN_NAME"]));
            Assert.True(TreeViewDataPack.HasChildNode(510700, all));
            Assert.False(TreeViewDataPack.HasChildNode(510104, all));
            DataTable chengdu = new TreeViewDataPack().GetTreeData(510100, 0);
            Assert.Equal(new[] { 510100L, 510104L, 510105L, 510106L, 510107L }, chengdu.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CTN_CODE"])).OrderBy(c => c));
        }

        [Fact]
        public void UserIsCheckedAgainstTheStoredKey()
        {
            SysTableClass sys = new SysTableClass();
            sys.Update_sysUser("管理员", "land2020");
            Assert.True(sys.CheckUser("管理员", "land2020"));
            Assert.False(sys.CheckUser("管理员", "land2021"));
            Assert.False(sys.CheckUser("admin", "land2020"));
        }
    }
}
