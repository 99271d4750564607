/*
 * Checks the land-business layer against the database file shipped in the output folder's Data
 * directory, putting that file back before every test so each one starts from the same rows.
 * ShippedDatabase is an xUnit class fixture: it copies the file aside once, Restore copies it
 * back, and Dispose restores it a last time and removes the copy. The tests create projects
 * through the NewProject dialog helper, call the service classes and check rows, files on disk and
 * the message box texts collected by Answer. Parallel runs are switched off for the assembly
 * because all tests share this one file and the application's open-forms list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using Xunit;
using static LandReport.Tests.Dialogs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LandReport.Tests
{
    //测试输出目录下的 Data\BL_DATA.MDB：先留一份，每个测试前还原
    public class ShippedDatabase : IDisposable
    {
        /// <summary>
        /// Also read directly by LandRegistrationTests, which opens its own SQLite connection on
        /// this path.
        /// </summary>
        public static readonly string Db = Path.Combine(Application.StartupPath, "Data", "BL_DATA.MDB");
        /// <summary>
        /// The copy sits next to the database, named by appending ".shipped".
        /// </summary>
        private readonly string keep = Db + ".shipped";

        /// <summary>
        /// Overwrite is allowed, so a copy left over from an earlier run does not make the
        /// constructor throw.
        /// </summary>
        public ShippedDatabase() { File.Copy(Db, keep, true); }

        public void Restore() { File.Copy(keep, Db, true); }

        /// <summary>
        /// Restores before deleting; in the other order the original contents would be lost.
        /// </summary>
        public void Dispose() { Restore(); File.Delete(keep); }
    }

    /// <summary>
    /// xUnit builds the fixture once for the class but creates a new BusinessTests instance for
    /// every test, so the constructor's Restore runs before each test.
    /// </summary>
    public class BusinessTests : IClassFixture<ShippedDatabase>
    {
        private readonly ShippedDatabase shipped;

        public BusinessTests(ShippedDatabase db)
        {
            shipped = db;
            // Restoring at the start rather than the end means rows left by a failed test never
            // reach the next one.
            shipped.Restore();
        }

        /// <summary>
        /// Plot file text: an attribute block with zone band 35, then two plots under [地块坐标]. Each
        /// plot is a header line ending in @, followed by its points, with the first point repeated
        /// to close the ring; the leading 4 matches the four point lines after each header.
        /// </summary>
        private const string PlotTxt = "[属性描述]\n坐标系=2000国家大地坐标系\n几度分带=3\n投影类型=高斯克吕格\n计量单位=米\n带号=35\n精度=0.01\n转换参数=,,,,,,\n[地块坐标]\n"
            + "4,0.15,1,一号地块,面,H48G001001,建设用地,,@\nJ1,1,3300000.00,35500000.00\nJ2,1,3300000.00,35500100.00\nJ3,1,3300015.00,35500100.00\nJ1,1,3300000.00,35500000.00\n"
            + "4,0.05,2,二号地块,面,H48G001001,建设用地,,@\nJ1,1,3300200.00,35500200.00\nJ2,1,3300200.00,35500250.00\nJ3,1,3300210.00,35500250.00\nJ1,1,3300200.00,35500200.00\n";

        [Fact]
        public void RegionParameterIsStoredAndReadBack()
        {
            SysTableClass sys = new SysTableClass();
            // The shipped database has no region parameter row, so the insert below is the only
            // one.
            Assert.Empty(sys.Get_sysCtn_Paramter().Rows);
            sys.Insert_sysCtn_Paramter(510104, "锦江区", sys.Get_sysCtn_Site(510104), "09");
            // Only the last column changes, from "09" to "08"; Single below shows the update did
            // not add a second row.
            sys.Updata_sysCtn_Paramter("08");
            DataRow row = sys.Get_sysCtn_Paramter().Rows.Cast<DataRow>().Single();
            // The region code comes back as a long and the site as the string "510104".
            Assert.Equal(new object[] { 510104L, "锦江区", "510104", "08" }, row.ItemArray);
            Assert.Equal("成都市", sys.Get_sysCtn_Name(510100));
            // For district 510104 the result is its city and province codes, each quoted and
            // comma-separated, ready to drop into an SQL in list.
            Assert.Equal("'510100','510000'", sys.GetCtnCode(510104));
            // The expected codes: 3 when the second code lies under the first, 2 the other way
            // round, 4 for districts in different cities (5101 against 5103).
            Assert.Equal(3, SysTableClass.CheckImportCtnCode("510100", "510104"));
            Assert.Equal(2, SysTableClass.CheckImportCtnCode("510104", "510100"));
            Assert.Equal(4, SysTableClass.CheckImportCtnCode("510104", "510302"));
        }

        [Fact]
        public void RenameReachesEachTypesTableAndDeleteTakesTheFiles()
        {
            // Two projects of different business types, so the rename has to reach the table of
            // each type: UT_LAND_MR for 0902 and UT_LAND_APPLICATION for 0818.
            string proId = NewProject("0902", "压覆测试项目"), appId = NewProject("0818", "土地登记项目");
            string folder = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.pdf"), "pdf");
            UT_Land_Devel_TableClass devel = new UT_Land_Devel_TableClass();
            // A third 0902 project takes the name 另一项目, so the first rename attempt below collides
            // with it.
            NewProject("0902", "另一项目");

            // A name already used within the "09" group is refused and nothing changes; a new name
            // is accepted.
            Assert.False(devel.Rename(proId, "另一项目", "09"));
            Assert.True(devel.Rename(proId, "改名项目", "09"));
            Assert.Equal("改名项目", new UT_LAND_MR().GetData(proId).Rows[0]["Pro_Name"]);
            // The Pro_Info row is renamed too, and its Business_Type stays 0902.
            Assert.Equal("0902", new Pro_Info_Services().GetData("0902").Select("Pro_Name='改名项目'").Single()["Business_Type"]);
            Assert.True(devel.Rename(appId, "抵押登记项目", "08"));
            Assert.Equal("抵押登记项目", new UT_LAND_APPLICATION_Services().GetData(appId).Rows[0]["AppName"]);
            // GetDYCheck is expected to be true for the 0902 project and false for the 0818 one.
            Assert.False(new sysCheckServices().GetDYCheck(appId));
            Assert.True(new sysCheckServices().GetDYCheck(proId));

            // Deletion removes the project's rows from the type table and also its folder under
            // File, created above.
            new Pro_Info_Services().DeleteAllData(proId);
            Assert.Empty(devel.GetData(proId).Rows);
            Assert.Empty(new UT_LAND_MR().GetData(proId).Rows);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void AttachmentIsAddedFoundAndDeleted()
        {
            string proId = NewProject("0902");
            BL_File_List_TableClass files = new BL_File_List_TableClass();
            string current = Guid.NewGuid().ToString();
            // The file number C0902005 ties this attachment row to an entry of the 0902 file
            // dictionary checked below.
            files.InsertData(proId, 3, current, "委托书.pdf", 2048, ".pdf", "电子文档", 2, "原件", "2020-1-5", "C0902005");

            DataRow row = files.GetDataByFile_Np(proId, "C0902005", "委托书.pdf").Rows.Cast<DataRow>().Single();
            Assert.Equal(current, row["Current_File_Name"]);
            Assert.Equal("2020-1-5", row["Modify_Date"]);
            Assert.Single(files.GetDataByFile_NoAndPro_ID(proId, "C0902005").Rows);
            DataTable dict = new SysTableClass().Get_sysFileDict("0902", proId);
            // The 0902 dictionary has eight entries; num counts this project's attachments per
            // entry, so it is 1 only for C0902005.
            Assert.Equal(8, dict.Rows.Count);
            Assert.Equal(1L, dict.Select("File_No='C0902005'")[0]["num"]);
            // The require column holds "否" for an entry that is not required.
            Assert.Equal("否", dict.Select("File_No='C0902004'")[0]["require"]);

            files.DeleteData(row["ID"].ToString());
            Assert.Empty(files.GetDataByFile_NoAndPro_ID(proId, "C0902005").Rows);
            // Expected to read 0 once the only attachment is gone.
            Assert.Equal(0, CurrencyFunction.GetCurrentData("File_List", "Page_No"));
            // The project never received a region code, so the lookup gives an empty string.
            Assert.Equal("", files.Get_CtnCode(proId));
        }

        [Fact]
        public void ProjectIsExportedToAZipAndImportedIntoAFreshDatabase()
        {
            string proId = NewProject("0902", "导出项目");
            UT_LAND_MR mr = new UT_LAND_MR();
            // Exploration-right file with four corners and one elevation line, which gives five
            // stored points.
            Assert.Equal("导入坐标成功！", mr.TK_InsertTxtPnt(proId, TempFile(".txt", "[探矿权报盘]\n矿区范围拐点坐标与标高的总行数=5\n1=1,3300000.00,35500000.00\n"
                + "2=2,3300000.00,35500100.00\n3=3,3300100.00,35500100.00\n4=4,3300100.00,35500000.00\n5=标高,1200,800,1,1\n")));
            string plots = TempFile(".txt", PlotTxt);
            // 10 equals the lines under [地块坐标]: two plot headers and eight point lines.
            Assert.Equal(10, PlotHelper.ReadFile(plots, 2).Count);
            File.WriteAllText(plots, PlotTxt);
            // An empty string means the plots were imported without an error.
            Assert.Equal("", PlotHelper.PlotImport(proId, plots));
            string folder = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "调查表.pdf"), "pdf");
            // Registering the PDF in File_List with number C0902002 is what makes the export carry
            // the file along.
            new BL_File_List_TableClass().InsertData(proId, 3, "调查表", "调查表.pdf", 3, ".pdf", "电子文档", 1, "", "2020-1-5", "C0902002");
            string zip = TempFile(".zip");

            int progress = 0;
            ExportMDB export = new ExportMDB(proId, zip, "0902");
            // The handler only counts events, to show that progress was reported at least once.
            export.ExportProgress += (p, c, fp, fc, f) => progress++;
            // Exactly one message box is expected, and it reports success.
            Assert.Equal(new[] { "数据导出成功！" }, Answer(export.StartExport));
            Assert.True(File.Exists(zip) && progress > 0);
            //导出目录不在了：报告失败，不报成功也不悄无声息
            export = new ExportMDB(proId, Path.Combine(TempFile(""), "导出项目.zip"), "0902");
            export.ExportProgress += delegate { };
            Assert.StartsWith("数据导出失败", Assert.Single(Answer(export.StartExport)));
            // Called directly, ExportMdbFun is expected to throw instead of showing a message.
            Assert.ThrowsAny<Exception>(() => export.ExportMdbFun(proId, CurrencyFunction.GetCurrentDataSql("select * from sysTable_Dict where Business_Type='0902'")));

            // Restoring wipes the exported project from the database; deleting its folder means
            // the import must bring back both the rows and the file.
            shipped.Restore();
            Directory.Delete(folder, true);
            // A .zip file that holds plain text makes the import report a single failure.
            Assert.StartsWith("数据导入失败", Assert.Single(Answer(new ImportMDB(TempFile(".zip", "不是压缩包"), "09").ImportMdbFun)));
            Assert.Equal(new[] { "数据导入成功" }, Import(zip));
            // Each item checked here was written before the export and is read back after the
            // import: the project, its plots, its points and its attachment.
            Assert.Equal("导出项目", new Pro_Info_Services().GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            Assert.Equal(2, PlotHelper.GetPlots(proId).Rows.Count);
            Assert.Equal(5, mr.Get_TKPntDate(proId).Rows.Count);
            Assert.Single(new BL_File_List_TableClass().GetDataByFile_NoAndPro_ID(proId, "C0902002").Rows);
            Assert.True(File.Exists(Path.Combine(folder, "调查表.pdf")));

            //再导入：覆盖已有项目（连同地块和坐标）
            mr.DelData(mr.Get_TKPntDate(proId).Rows[0]["Id"].ToString());
            // With the project already present the import asks first; answering Yes overwrites it
            // and then reports success.
            Assert.Equal(new[] { "该项目已存在,确定覆盖吗？", "数据导入成功" }, Import(zip, DialogResult.Yes));
            // The point deleted just before comes back, so the overwrite replaces the points
            // instead of adding to them.
            Assert.Equal(5, mr.Get_TKPntDate(proId).Rows.Count);
            Assert.Equal(2, PlotHelper.GetPlots(proId).Rows.Count);
            // The first plot keeps its four point lines, including the repeated closing point.
            Assert.Equal(4, PlotHelper.GetPntData(PlotHelper.GetPlots(proId).Rows[0]["ID"].ToString()).Rows.Count);
            // A single SPE row after the second import shows the overwrite did not duplicate it.
            Assert.Single(mr.GetSPEData(proId).Rows);
        }

        /// <summary>
        /// Runs an import of the zip under business group "09", answers its message boxes with
        /// answer and returns their texts.
        /// </summary>
        private static List<string> Import(string zip, DialogResult answer = DialogResult.OK)
        {
            int progress = 0;
            ImportMDB import = new ImportMDB(zip, "09");
            import.ImportProgress += (p, c, fp, fc, f) => progress++;
            // The current directory is saved and put back, so a change made during the import does
            // not carry into later tests.
            string cwd = Environment.CurrentDirectory;
            List<string> texts = Answer(import.ImportMdbFun, answer);
            Environment.CurrentDirectory = cwd;
            Assert.True(progress > 0);
            return texts;
        }

        [Fact]
        public void MiningPointsAreReadFromTxtAndXml()
        {
            string proId = NewProject("0902");
            UT_LAND_MR mr = new UT_LAND_MR();
            string txt = TempFile(".txt", "[采矿权报盘]\n矿区名称=测试矿\n矿区范围拐点坐标与标高的总行数=5\n1=1,3300000.00,35500000.00\n"
                + "2=2,3300000.00,35500100.00\n3=3,3300100.00,35500100.00\n4=4,3300100.00,35500000.00\n5=标高,1200,800,1,1\n");
            // Mining-right file: four corner lines and one elevation line.
            Assert.Equal("导入坐标成功！", mr.InsertTxtPnt(proId, txt));
            // The file is emptied, so the checks below can only pass if the points were read from
            // the database.
            File.WriteAllText(txt, "");
            DataTable pnt = mr.GetPntDate(proId);
            // The elevation line is stored as a fifth row with point number "*".
            Assert.Equal(new[] { "1", "2", "3", "4", "*" }, pnt.Rows.Cast<DataRow>().Select(r => r["PNT_NO"].ToString()));
            Assert.Equal(3300100.0, Convert.ToDouble(pnt.Rows[2]["X_COORD"]));
            // The elevation row carries KT_TYPE "1".
            Assert.Equal("1", pnt.Rows[4]["KT_TYPE"]);

            // The same four corners and elevation in the comma-separated form of the XML field.
            string ck = "1,4,1,3300000.00,35500000.00,2,3300000.00,35500100.00,3,3300100.00,35500100.00,4,3300100.00,35500000.00,1200,800,1,1";
            Assert.Equal("导入坐标成功！", mr.InsertTxtPnt(proId, TempFile(".xml", "<?xml version=\"1.0\"?><ROOT><DATA><NA_AREA_COORDINATE>" + ck + "</NA_AREA_COORDINATE></DATA></ROOT>")));
            // Still five rows: the XML import replaces the earlier points instead of appending to
            // them.
            Assert.Equal(5, mr.GetPntDate(proId).Rows.Count);

            //不合格的文件不动已有的坐标
            string noTxt = TempFile(".txt", "[采矿权报盘]\n矿区名称=测试矿\n"), noXml = TempFile(".xml", "<?xml version=\"1.0\"?><ROOT><DATA/></ROOT>");
            Assert.StartsWith("导入失败", mr.InsertTxtPnt(proId, noTxt));
            Assert.StartsWith("导入失败", mr.InsertTxtPnt(proId, noXml));
            Assert.StartsWith("导入失败", mr.TK_InsertTxtPnt(proId, noTxt));
            Assert.StartsWith("导入失败", mr.TK_InsertTxtPnt(proId, noXml));
            // An XML file that is cut off and never closed.
            string broken = TempFile(".xml", "<?xml version=\"1.0\"?><ROOT><DATA>");
            // Only failure is checked here, because the exact text for broken XML is not fixed.
            Assert.NotEqual("导入坐标成功！", mr.InsertTxtPnt(proId, broken));
            Assert.NotEqual("导入坐标成功！", mr.TK_InsertTxtPnt(proId, broken));
            // None of the refused files removed or added points.
            Assert.Equal(5, mr.GetPntDate(proId).Rows.Count);
        }

        [Fact]
        public void RegionTreeFollowsTheParentCodes()
        {
            // The full region table; its first row is the province 510000.
            DataTable all = TreeViewDataPack.GetTreeData();
            Assert.Equal(510000L, all.Rows[0]["CTN_CODE"]);
            // The children of 510000, in the order they are returned.
            Assert.Equal(new[] { "成都市", "自贡市", "绵阳市" }, TreeViewDataPack.GetChileNode(510000, all).Cast<DataRowView>().Select(r => r["CTN_NAME"]));
            Assert.True(TreeViewDataPack.HasChildNode(510700, all));
            Assert.False(TreeViewDataPack.HasChildNode(510104, all));
            // The city 510100 together with its districts; the codes are sorted before comparing
            // because their order is not checked.
            DataTable chengdu = new TreeViewDataPack().GetTreeData(510100, 0);
            Assert.Equal(new[] { 510100L, 510104L, 510105L, 510106L, 510107L }, chengdu.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CTN_CODE"])).OrderBy(c => c));
        }

        [Fact]
        public void SqlBuiltFromValuesAndRowsKeepsTheValues()
        {
            string id = Guid.NewGuid().ToString();
            // The apostrophe in the value must be escaped by the builder; the empty Business_Type
            // comes back as DBNull.
            CurrencyFunction.RunSql(DataFun.GetInsertSql("Pro_Info", new[] { "ID", "Pro_Name", "Business_Type" }, new[] { id, "Xi'an 项目", "" }));
            DataRow row = new Pro_Info_Services().GetDataByPro_Id(id).Rows[0];
            Assert.Equal(new object[] { "Xi'an 项目", DBNull.Value }, new[] { row["Pro_Name"], row["Business_Type"] });
            // The where clause is passed as finished text and appended to the update statement.
            CurrencyFunction.RunSql(DataFun.GetUpdateSql("Pro_Info", new[] { "Pro_Name" }, new[] { "O'Neil" }, "where ID='" + id + "'"));
            Assert.Equal("O'Neil", new Pro_Info_Services().GetDataByPro_Id(id).Rows[0]["Pro_Name"]);

            DataTable from = new DataTable(), to = new DataTable();
            from.Columns.Add("Photo", typeof(byte[]));
            to.Columns.Add("Photo", typeof(byte[]));
            from.Rows.Add(new object[] { new byte[] { 1, 2, 3 } });
            // Passed by ref; the byte array of the Photo column must arrive intact in the new row
            // of to.
            DataFun.CopyFields(ref from, ref to);
            Assert.Equal(new byte[] { 1, 2, 3 }, to.Rows[0]["Photo"]);
        }

        [Fact]
        public void UserIsCheckedAgainstTheStoredKey()
        {
            SysTableClass sys = new SysTableClass();
            // Sets the stored key for the user; the checks then show that both the user name and
            // the key have to match.
            sys.Update_sysUser("管理员", "land2020");
            Assert.True(sys.CheckUser("管理员", "land2020"));
            Assert.False(sys.CheckUser("管理员", "land2021"));
            Assert.False(sys.CheckUser("admin", "land2020"));
        }
    }
}
