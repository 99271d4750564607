/*
 * Tests the data-access layer obtained from DataFactory with DatabaseType.OleDb, run against a
 * fresh SQLite file in a temporary folder. Each test builds its file with NewDb, which creates two
 * tables, fills in region rows and returns a Jet-style connection string for the data layer to
 * open. The tests cover table updates, commit and rollback, Access SQL functions, a second
 * connection writing during a transaction, existence checks and readers, then the zip helper and
 * the Excel reader. xUnit creates one instance per test, so each test gets its own folder, which
 * Dispose deletes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BuildLandBusiness;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Valnomex.DataAccess;
using Valnomex.SystemLayer;
using Xunit;

namespace LandReport.Tests
{
    public class DataAccessTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of different tests apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "da" + Guid.NewGuid().ToString("N"));

        //建一个 SQLite 库文件，返回 Jet 写法（反斜杠）的连接字符串
        private string NewDb(string name = "BL_DATA.MDB")
        {
            Directory.CreateDirectory(dir);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(dir, name)))
            {
                conn.Open();
                new SqliteCommand("create table sysCanton_Code(Ctn_Code INTEGER PRIMARY KEY, Ctn_Name TEXT, Site TEXT);"
                    + "insert into sysCanton_Code values (51,'四川省','51'),(5101,'成都市','5101'),(510104,'锦江区','510104'),(52,'贵州省','52');"
                    + "create table UT_PLOT(ID TEXT PRIMARY KEY, Pro_Id TEXT, AREA DOUBLE, Modify_Date DATETIME)", conn).ExecuteNonQuery();
            }
            // The name is upper-cased and slashes become backslashes, so the data layer has to
            // find the file despite a different case and separator; the password is left empty.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, name.ToUpper()).Replace('/', '\\') + ";Jet OLEDB:Database Password=";
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static IDataAccess Db(string cs, bool isTran = false)
        {
            // With isTran true the instance keeps a transaction open until Close is called;
            // Close(true) commits and Close(false) rolls back.
            return DataFactory.GetInstance(isTran, DatabaseType.OleDb, cs);
        }

        [Fact]
        public void InsertSelectUpdateThroughCommandBuilder()
        {
            string cs = NewDb();
            IDataAccess tran = Db(cs, true);
            DataTable dt = null;
            // The condition 1<>1 matches no row, so dt arrives empty but with the table's four
            // columns, ready for new rows.
            tran.RunSql("select * from UT_PLOT where 1<>1", ref dt, true);
            Assert.Equal(new[] { "ID", "Pro_Id", "AREA", "Modify_Date" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Only three values are given, so Modify_Date stays null.
            dt.Rows.Add("p1", "proj", 1.25);
            tran.Update(dt);
            tran.Close(true);

            IDataAccess db = Db(cs);
            // The date is written as plain text in the SQL.
            db.RunSql("update UT_PLOT set Modify_Date='2020-01-05'");
            db.RunSql("select * from UT_PLOT where ID='p1'", ref dt, true);
            dt.Rows[0]["AREA"] = 2.5;
            // The changed row of the selected table is written back through Update.
            db.Update(dt);
            db.RunSql("select * from UT_PLOT", ref dt);
            Assert.Equal(2.5, dt.Rows.Cast<DataRow>().Single()["AREA"]);
        }

        [Fact]
        public void RollbackDropsAndCommitKeepsWrites()
        {
            string cs = NewDb();
            IDataAccess tran = Db(cs, true);
            // For this insert RunSql is expected to return 0; for the count query below it returns
            // the count.
            Assert.Equal(0, tran.RunSql("insert into UT_PLOT(ID) values ('a')"));
            tran.Close(false);
            tran = Db(cs, true);
            tran.RunSql("insert into UT_PLOT(ID) values ('b')");
            tran.Close(true);
            // Only 'b' survives: 'a' was rolled back and 'b' committed.
            Assert.Equal(1, Db(cs).RunSql("select count(*) from UT_PLOT"));
            Assert.Equal("b", Db(cs).GetValue("select ID from UT_PLOT"));
        }

        [Fact]
        public void AccessSqlRunsOnAFileNamedInAnotherCase()
        {
            // The file is created as Model.mdb, while the connection string names MODEL.MDB.
            string cs = NewDb("Model.mdb");
            IDataAccess db = Db(cs);
            DataTable dt = null;
            // Access syntax: + joins strings and Like takes a subquery; Site of 51 is '51', so
            // '51%' matches 51, 5101 and 510104 but not 52.
            db.RunSql("select Ctn_Name from sysCanton_Code where Site Like (select Site+'%' from sysCanton_Code where Ctn_Code=51) order by Ctn_Code", ref dt);
            Assert.Equal(new[] { "四川省", "成都市", "锦江区" }, dt.Rows.Cast<DataRow>().Select(r => r[0]));
            // Two GUID-shaped IDs whose last digits are 12 and 09.
            db.RunSql("insert into UT_PLOT(ID) values ('00000000-0000-0000-0000-000000000012'),('00000000-0000-0000-0000-000000000009')");
            // Mid from character 27 of a 36-character ID takes the last 10 characters,
            // "0000000012" and "0000000009"; CInt makes them 12 and 9, and MAX gives 12, returned
            // as text.
            Assert.Equal("12", db.GetValue("select MAX(CInt(Mid(Id,27, len(Id)-26))) from UT_PLOT"));
            // Access's "delete *" form; it removes the three Sichuan rows and leaves 52.
            db.RunSql("delete * from sysCanton_Code where Site like '51%'");
            Assert.Equal("贵州省", db.GetValue("select IIF(Ctn_Code=52, Ctn_Name, 'x') from sysCanton_Code"));
        }

        [Fact]
        public void SecondConnectionWritesDuringTransaction()
        {
            string cs = NewDb();
            IDataAccess trans = Db(cs, true);
            trans.RunSql("insert into UT_PLOT(ID, Pro_Id) values ('a','p')");
            // A second connection without a transaction updates the row inserted but not yet
            // committed by the first.
            Db(cs).RunSql("UPDATE UT_PLOT SET AREA=3 WHERE Pro_Id='p'");
            trans.Close(true);
            // The update is kept after the commit; GetValue returns the value as a string.
            Assert.Equal("3", Db(cs).GetValue("select AREA from UT_PLOT"));
        }

        [Fact]
        public void ExistsAndReaderAnswerWithAndWithoutTransaction()
        {
            string cs = NewDb();
            IDataAccess db = Db(cs);
            Assert.True(db.DataExists("sysCanton_Code", "where Ctn_Code=51"));
            Assert.False(db.DataExists("sysCanton_Code", "where Ctn_Code=53"));
            // The reader has to be disposed; all four region rows are read.
            using (IDataReader dr = db.GetDataReader("select Ctn_Name from sysCanton_Code order by Ctn_Code"))
            {
                int rows = 0;
                while (dr.Read())
                    rows++;
                Assert.Equal(4, rows);
            }

            IDataAccess tran = Db(cs, true);
            tran.RunSql("insert into UT_PLOT(ID) values ('a')");
            // Inside the transaction, DataExists sees a row that has not been committed yet.
            Assert.True(tran.DataExists("UT_PLOT", "where ID='a'"));
            tran.RunSql("insert into UT_PLOT(ID) values ('b')");
            tran.Close(true);
            Assert.Equal(2, Db(cs).RunSql("select count(*) from UT_PLOT"));
        }

        [Fact]
        public void ZipFolderUnzipsToSameFiles()
        {
            string src = Path.Combine(dir, "ExportMdb"), zip = Path.Combine(dir, "a.zip"), dest = Path.Combine(dir, "ZipFile");
            Directory.CreateDirectory(Path.Combine(src, "Files"));
            File.WriteAllText(Path.Combine(src, "Model.mdb"), "mdb");
            File.WriteAllText(Path.Combine(src, "Files", "报件.txt"), "文件");
            Zip z = new Zip();
            // The zip holds the source folder under its own name, so unzipping gives
            // dest\ExportMdb\...
            z.ZipFileMain(src, zip);
            z.UnZip(zip, dest);
            Assert.Equal("mdb", File.ReadAllText(Path.Combine(dest, "ExportMdb", "Model.mdb")));
            // The Chinese file name and its content survive the round trip.
            Assert.Equal("文件", File.ReadAllText(Path.Combine(dest, "ExportMdb", "Files", "报件.txt")));
        }
    
        [Fact]
        public void ExcelSheetReadsAsTextRows()
        {
            Directory.CreateDirectory(dir);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("地块");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("属性");
            sheet.CreateRow(1).CreateCell(1).SetCellValue("1980西安坐标系");
            IRow pnt = sheet.CreateRow(3);
            pnt.CreateCell(0).SetCellValue("J1");
            pnt.CreateCell(2).SetCellValue(3456789.125);
            pnt.CreateCell(3).SetCellValue(35123456.5);
            string xls = Path.Combine(dir, "plot.xls");
            using (FileStream fs = File.Create(xls)) book.Write(fs);
            // The sheet is named 地块, but its data comes back in the table "Sheet1".
            DataTable dt = PlotHelper.ExcelToDataSet(xls).Tables["Sheet1"];
            // The first row gives the column names; columns without a header get F plus their
            // 1-based position.
            Assert.Equal(new[] { "属性", "F2", "F3", "F4" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("1980西安坐标系", dt.Rows[0][1]);
            // The sheet row that was never created still appears as a row, with empty values.
            Assert.Equal("", dt.Rows[1][0].ToString());
            // Numbers come back as text with every digit kept; a cell that was never created is
            // DBNull.
            Assert.Equal(new object[] { "J1", DBNull.Value, "3456789.125", "35123456.5" }, dt.Rows[2].ItemArray);
        }
    }
}
