/*
 * Exports one project's data into a fresh copy of a template database, adds the project's
 * attachment folder, and zips the result to the chosen path. StartExport first clears and rebuilds
 * the temporary folder, copies the template file into it, and reads from sysTable_Dict the list of
 * tables for the business type. ExportMdbFun then fills each of those tables from the live
 * database through a single export connection, and closes that connection only after every table
 * is written. The temporary folder is deleted on success and on failure alike, so only the zip
 * file remains. Progress is reported through ExportProgress, both while zipping and once after the
 * tables are filled.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Valnomex.DataAccess;
using Valnomex.SystemLayer;

namespace BuildLandBusiness
{
    public class ExportMDB
    {
        /// <summary>
        /// Raised with the zip counters while the folder is compressed, and once with 1,1,1,1 after
        /// every table has been written.
        /// </summary>
        public event ExportProgressDelegate ExportProgress;//进度事件

        /// <summary>
        /// Business type code, matched against sysTable_Dict.Business_Type to choose the tables to
        /// export.
        /// </summary>
        private string type = "";

        SysTableClass sysTableClass = new SysTableClass();
        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        Pro_Info_Services pro_Info = new Pro_Info_Services();
        string proId;
        string zipPath;
        public ExportMDB(string _proId, string _zipPath,string atype)
        {
            type = atype;
            proId = _proId;
            zipPath = _zipPath;
        }
        /// <summary>
        /// Deletes the temporary export folder with all its contents and ignores any error, so
        /// cleanup never replaces the real outcome of the export.
        /// </summary>
        private void DelFloder()
        {
            try
            {
                if (Directory.Exists(SysParams.strMdbPath))
                    Directory.Delete(SysParams.strMdbPath, true);
            }
            catch
            {
            }
        }

        public void StartExport()
        {
            DelFloder();
            // Each returned row supplies a Table_Name that ExportMdbFun copies, in the order the
            // rows come back.
            string sqlString = "select * from sysTable_Dict where Business_Type= '" + Function.SqlQuote(type) + "'";
            DataTable dt = CurrencyFunction.GetCurrentDataSql(sqlString);

            #region 创建目录 及复制数据临时数据库

            if (Directory.Exists(SysParams.strMdbPath))
            {
                Directory.Delete(SysParams.strMdbPath);
            }

            Directory.CreateDirectory(SysParams.strMdbPath);

            // File.Copy without the overwrite flag throws if the destination exists, so any
            // earlier export file is removed first.
            if (File.Exists(SysParams.strExportConnection))
                File.Delete(SysParams.strExportConnection);
            // The copied template gives the export database its empty tables, whose schema
            // ExportMdbFun reads before inserting rows.
            File.Copy(SysParams.DataModlePath, SysParams.strExportConnection);

            #endregion

            try
            {
                ExportMdbFun(proId, dt);

                // Attachments go into a subfolder named after the project inside the temporary
                // folder, so they are zipped together with the database.
                if (Directory.Exists(SysParams.strFileFolder + proId + "\\"))
                    CopyDirClass.CopyDir(SysParams.strFileFolder + proId + "\\", SysParams.strMdbPath + proId + "\\");
                Zip zp = new Zip();
                zp.ZipProgress +=new ZipProgressDelegate(zip_ZipProgress);
                zp.ZipFileMain(SysParams.strMdbPath, zipPath);
                MessageBox.Show("数据导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                DelFloder();
                MessageBox.Show("数据导出失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also runs after the catch, which has already called DelFloder; the second call
                // finds no folder and does nothing.
                DelFloder();
            }
        }

        /// <summary>
        /// Passes the zip counters on unchanged but replaces the current file name with fixed
        /// status text.
        /// </summary>
        void zip_ZipProgress(long progress, long count, int fileProgress, int fileCount, string currFile)
        {
            this.ExportProgress(progress, count, fileProgress, fileCount, "正在压缩数据...");
        }
        public void ExportMdbFun(string proID, DataTable dt)
        {
            // One connection carries every table's inserts; it is closed with true after the loop
            // and with false if any table fails.
            IDataAccess trans = SysParams.ExportConnection();
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string tableName = dt.Rows[i]["Table_Name"].ToString();
                    // The condition 1<>1 matches no row, so the result is an empty table that has
                    // the target table's columns, ready for new rows.
                    string sqlString = "select * from " + tableName + "  where 1<>1";
                    DataTable dtIns = CurrencyFunction.ExportData(sqlString, trans);

                    // The filter column depends on the table: PRO_INFO is keyed by id, the three
                    // plot tables by projid, and every other table by pro_Id.
                    if (tableName.Trim() == "PRO_INFO")
                    {
                        sqlString = "select * from " + tableName + "  where id='" + Function.SqlQuote(proId) + "'";
                    }
                    else if (tableName.Trim() == "UT_LAND_MR_PLOTSPE" || tableName.Trim() == "UT_LAND_MR_PLOTPNT" || tableName.Trim() == "UT_LAND_MR_PLOT")
                    {
                        sqlString = "select * from " + tableName + "  where projid='" + Function.SqlQuote(proId) + "'";
                    }
                    else
                    {
                        sqlString = "select * from " + tableName + "  where pro_Id='" + Function.SqlQuote(proId) + "'";
                    }


                    DataTable sourceTable = CurrencyFunction.GetCurrentDataSql(sqlString);
                    // Only columns found in both tables are copied. Source columns that the target
                    // lacks are dropped, and target columns the source lacks stay unset.
                    foreach (DataRow dr in sourceTable.Rows)
                    {
                        DataRow drSou = dtIns.NewRow();
                        for (int j = 0; j < sourceTable.Columns.Count; j++)
                        {
                            string colName = sourceTable.Columns[j].ToString();
                            if (dtIns.Columns.Contains(colName))
                            {
                                drSou[colName] = dr[colName];
                            }
                        }
                        dtIns.Rows.Add(drSou);
                    }
                    // All rows added to dtIns are new, so Update writes them as inserts into the
                    // export database.
                    trans.Update(dtIns);
                }
                // Reported once, after all tables are written and before the connection is closed.
                this.ExportProgress(1, 1, 1, 1, "正在整理数据...");
                trans.Close(true);
            }
            catch
            {
                trans.Close(false);
                throw;
            }
        }
    }
}
