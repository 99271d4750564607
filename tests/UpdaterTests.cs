/*
 * Runs UpdateClass.DoUpdate against a copy of the installed layout in a new temp folder.
 * InstalledCopy copies both databases from the startup folder, sets the business 09 version,
 * clears require on every task 0902 material, and fills the program files with marker text. One
 * test updates from V1.4.3 and then runs again; the other starts from V1.4.2. The checks cover the
 * database version, which materials are required, and whether the program files were copied over
 * from the startup folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using UpdataBuildDevelop;
using Xunit;

namespace LandReport.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Opens the SQLite file, runs one statement, and returns the first column of the first
        /// row.
        /// </summary>
        static object Sql(string db, string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + db))
            {
                conn.Open();
                return new SqliteCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>
        /// The folder layout matches the startup folder's Data and Data/DataSource. Clearing
        /// require lets the test see which rows the update sets back to 1.
        /// </summary>
        static string InstalledCopy(string version)
        {
            string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Data", "DataSource"));
            foreach (string f in new[] { "BL_DATA.MDB", Path.Combine("DataSource", "Bl_Model.MDB") })
            {
                string db = Path.Combine(dir, "Data", f);
                File.Copy(Path.Combine(Application.StartupPath, "Data", f), db);
                Sql(db, "update VERSION_MANAGER set Version_Id='" + version + "' where Business_Id='09'");
                Sql(db, "update sysFile_Dict set require=0 where task_type='0902'");
            }
            foreach (string f in ProgramFiles)
                File.WriteAllText(Path.Combine(dir, f), "older build");
            return dir;
        }

        /// <summary>
        /// The markers written into these files show whether an update run copied them.
        /// </summary>
        static readonly string[] ProgramFiles = { "BuildDevelop.exe", "BuildLandBusiness.dll" };

        /// <summary>
        /// With replaced, each file must be byte-equal to the startup folder's copy; otherwise it
        /// must still hold the marker text.
        /// </summary>
        static void AssertProgramFiles(string dir, bool replaced)
        {
            foreach (string f in ProgramFiles)
            {
                byte[] installed = File.ReadAllBytes(Path.Combine(dir, f));
                if (replaced) Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, f)), installed);
                else Assert.Equal("older build", System.Text.Encoding.ASCII.GetString(installed));
            }
        }

        /// <summary>
        /// The folder is passed with a trailing backslash. Returns null on success, or the
        /// exception's message, since refusals come back as exceptions.
        /// </summary>
        static string Run(string dir)
        {
            try { new UpdateClass(dir + "\\", new ProgressBar()).DoUpdate(); return null; }
            catch (Exception ex) { return ex.Message; }
        }

        /// <summary>
        /// The update raises the version to V1.4.4 in both databases and marks the three materials
        /// required; SQLite count comes back as a long.
        /// </summary>
        [Fact]
        public void UpdatesV143CopyThenSaysLatest()
        {
            string dir = InstalledCopy("V1.4.3");
            Assert.Null(Run(dir));
            foreach (string db in new[] { Path.Combine(dir, "Data", "BL_DATA.MDB"), Path.Combine(dir, "Data", "DataSource", "Bl_Model.MDB") })
            {
                Assert.Equal("V1.4.4", Sql(db, "select Version_Id from VERSION_MANAGER where Business_Id='09'"));
                Assert.Equal(3L, Sql(db, "select count(*) from sysFile_Dict where task_type='0902' and require=1 and File_No in ('C0902005','C0902007','C0902008')"));
            }
            AssertProgramFiles(dir, true);
            // The markers are written again, so a second run that copies nothing can be seen.
            foreach (string f in ProgramFiles)
                File.WriteAllText(Path.Combine(dir, f), "older build");
            Assert.Equal("您安装的报盘软件已是最新版本", Run(dir));
            AssertProgramFiles(dir, false);
        }

        [Fact]
        public void RefusesOtherVersion()
        {
            // A copy at V1.4.2 is refused, and its version and program files stay as they were.
            string dir = InstalledCopy("V1.4.2");
            Assert.Equal("当前软件环境不支持执行更新包，请在官网下载最新的报盘软件。", Run(dir));
            Assert.Equal("V1.4.2", Sql(Path.Combine(dir, "Data", "BL_DATA.MDB"), "select Version_Id from VERSION_MANAGER where Business_Id='09'"));
            AssertProgramFiles(dir, false);
        }
    }
}
