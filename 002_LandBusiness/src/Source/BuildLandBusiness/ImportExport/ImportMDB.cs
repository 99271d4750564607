/*
 * Imports projects from a zipped Access database into the local database, all inside one
 * transaction. ImportMdbFun first calls UnZip, which extracts the archive and sets importMdb. For
 * each project row it then checks the business type, the version and duplicates, copies the
 * project's attachment folder, and copies the rows of every table listed in sysTable_Dict for that
 * business type. Any refusal or exception rolls the transaction back, and the extraction folder is
 * deleted at the end in every case. Unzip progress is passed on through ImportProgress.
 */
using System;
using System.Windows.Forms;
using Valnomex.DataAccess;
using Valnomex.SystemLayer;
using System.Data ;
namespace BuildLandBusiness
{
    /// <summary>
    /// 导入mdb
    /// </summary>
    public class ImportMDB
    {
        #region 字段
        /// <summary>
        /// Path of the extracted Model.MDB, set by UnZip and read by every import-file query, so
        /// UnZip must run before any of them.
        /// </summary>
        private string importMdb;
        private string zipFilePath;
        #endregion

        #region 事件
        /// <summary>
        /// Raised with unzip progress, and once more with (1,1,1,1) just before a successful
        /// commit. It is invoked directly, so a handler must be attached before ImportMdbFun runs.
        /// </summary>
        public event ImportProgressDelegate ImportProgress;
        #endregion
        SysTableClass sysTableClass = new SysTableClass();
        Pro_Info_Services pro_Info = new Pro_Info_Services();
        /// <summary>
        /// Business type code this importer accepts; each imported project's Business_Type must
        /// contain it.
        /// </summary>
        private string BuessType = null;

        public ImportMDB(string _zipFilePath, string type)
        {
            this.zipFilePath = _zipFilePath;
            this.BuessType = type;
        }
        public void ImportMdbFun()
        {
            ExportMDB exportMDB = new ExportMDB("", "", "");
            // This one transactional connection carries every delete and insert below. Each early
            // return closes it with false, so nothing done for earlier projects in the same run is
            // kept.
            IDataAccess tran = SysParams.AccessConnection(true);
            try
            {
                this.UnZip();
                string strsql = "select * from Pro_Info";
                // Every project row in the import file is processed in turn, within the same
                // transaction.
                DataTable dtspro = CurrencyFunction.RunSqlByImportDB(strsql, importMdb);
                // 导入每一个项目
                for (int ii = 0; ii < dtspro.Rows.Count; ii++)
                {
                    string ProId = dtspro.Rows[ii]["ID"].ToString();
                    string ProName = dtspro.Rows[ii]["Pro_Name"].ToString();
                    string BuessId = dtspro.Rows[ii]["Business_Type"].ToString();
                    // IndexOf tests containment, not equality: with BuessType "01", a
                    // Business_Type of "0102" passes. The first project that fails this check
                    // aborts the whole import, including projects already processed.
                    if (BuessId.Trim().IndexOf(BuessType) == -1)
                    {
                        MessageBox.Show("导入的项目不是该业务的项目！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tran.Close(false);
                        return;
                    }

                    // Tables registered for the project's business type; this list drives the
                    // row-copy loop further down.
                    string strsql2 = "select * from sysTable_Dict where Business_Type= '" + SqlText(BuessId) + "'";
                    DataTable dt = new DataTable();
                    tran.RunSql(strsql2, ref dt);
                    // Version rows are looked up by the first two characters of Business_Type, so
                    // it needs at least two characters; a shorter value throws and lands in the
                    // catch. The same query runs against the local database here and against the
                    // import file below.
                    string strsqlver = " select * from VERSION_MANAGER where Business_Id='" + SqlText(BuessId.Substring(0, 2)) + "'";
                    DataTable dtver = new DataTable();
                    // 验证导入数据的版本
                    tran.RunSql(strsqlver, ref dtver);
                    // Queries the Access system catalog, so the import file's VERSION_MANAGER is
                    // read only when that table exists; otherwise dtvermdb stays empty and the
                    // import is refused.
                    string sqlver = "SELECT * FROM MsysObjects WHERE MSysObjects.Name='VERSION_MANAGER'";
                    DataTable dtexe =CurrencyFunction.RunSqlByImportDB(sqlver, importMdb);
                    DataTable dtvermdb = new DataTable();
                    if (dtexe.Rows.Count > 0)
                    {
                        dtvermdb = CurrencyFunction.RunSqlByImportDB(strsqlver, importMdb);
                    }
                    // Both databases must have a version row; a missing row on either side refuses
                    // the import.
                    if (dtver.Rows.Count > 0 && dtvermdb.Rows.Count > 0)
                    {
                        string vermdb = dtvermdb.Rows[0]["Version_Id"].ToString();
                        string verdb = dtver.Rows[0]["Version_Id"].ToString();
                        int veri = vermdb.LastIndexOf('.');
                        string vermdbNotver = "";
                        if (veri < 4)
                        {
                            vermdbNotver = vermdb;
                        }
                        else
                        {
                            vermdbNotver = vermdb.Substring(0, veri);
                        }
                        veri = verdb.LastIndexOf('.');
                        string verdbNotver = "";
                        if (veri < 4)
                        {
                            verdbNotver = verdb;
                        }
                        else
                        {
                            verdbNotver = verdb.Substring(0, veri);
                        }
                        if (vermdbNotver != verdbNotver)
                        {
                            MessageBox.Show("无法导入，因为版本不对，请确认版本后再导入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tran.Close(false);
                            return;
                        }
                    }
                    else
                    {

                        MessageBox.Show("无法导入，因为版本不对，请确认版本后再导入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tran.Close(false);
                        return;
                    }
                    // 判断项目ID是否重复
                    string sqltt = "select count(*) As RowCount from Pro_Info where ID='" + SqlText(ProId) + "'";
                    DataTable dtsqlid = CurrencyFunction.GetCurrentDataSql(sqltt);
                    // 判断项目名称是否相同
                    sqltt = "select count(*) As RowCount from Pro_Info where Pro_Name='"+SqlText(ProName) +"' and Business_Type='"+SqlText(BuessId)+"'";
                    DataTable dtsqlname = CurrencyFunction.GetCurrentDataSql(sqltt);
                    // A matching ID takes precedence over a matching name within the same business
                    // type. On Yes, the existing data is deleted through the transaction, so a
                    // later failure restores it; on No, the whole import is rolled back.
                    if ( int.Parse(dtsqlid.Rows[0]["RowCount"].ToString()) > 0)
                    {
                        if (MessageBox.Show("该项目已存在,确定覆盖吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            pro_Info.DeleteAllData(ProId, BuessId, tran);
                        }
                        else
                        {
                            tran.Close(false);
                            return;
                        }
                    }
                    else if (int.Parse(dtsqlname.Rows[0]["RowCount"].ToString()) > 0)
                    {
                        if (MessageBox.Show("存在同名项目,确定覆盖吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            pro_Info.DeleteAllDataName(ProName, BuessId, tran);
                        }
                        else
                        {
                            tran.Close(false);
                            return ; 
                        }
                    }
                
                    // 项目附件
                    if (System.IO.Directory.Exists(SysParams.zipFileFolder + "ExportMdb\\" + ProId + "\\"))
                        CopyDirClass.CopyDir(SysParams.zipFileFolder + "ExportMdb\\" + ProId + "\\", SysParams.strFileFolder +ProId +"\\");
                    
                    // 需要导入的表
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string tableName = dt.Rows[i]["Table_Name"].ToString();
                        // The always-false condition returns no rows but gives dtH the local
                        // table's current columns, so the later Update inserts only the rows added
                        // below.
                        strsql = "select * from " + tableName + "  where 1<>1";
                        DataTable dtH = new DataTable();
                        // 当前系统的数据结构
                        tran.RunSql(strsql, ref dtH, true);
                        // 生成要导入的dt
                        if (tableName.Trim() == "PRO_INFO")
                        {
                            // PRO_INFO is filtered by id, the three plot tables by projid, and
                            // every other listed table by pro_Id.
                            strsql = "select * from " + tableName + "  where id='" + SqlText(ProId) + "'";

                        }
                        else if (tableName.Trim() == "UT_LAND_MR_PLOTSPE" || tableName.Trim() == "UT_LAND_MR_PLOTPNT" ||
                            tableName.Trim() == "UT_LAND_MR_PLOT")
                        {
                            strsql = "select * from " + tableName + "  where projid='" + SqlText(ProId) + "'";
                        }
                        else
                        {
                            strsql = "select * from " + tableName + "  where pro_Id='" + SqlText(ProId) + "'";
                        }

                        // A null result skips the copy, but Update still runs on the empty dtH.
                        DataTable dtde = CurrencyFunction.RunSqlByImportDB(strsql, importMdb);
                        if (dtde != null)
                        {
                            foreach (DataRow dr in dtde.Rows)
                            {
                                DataRow drt = dtH.NewRow();
                                // Values are copied by column name, so columns that exist only in
                                // the import file are dropped and local columns missing from it
                                // keep their defaults; differing column sets therefore do not stop
                                // the copy.
                                for (int k = 0; k < dtde.Columns.Count; k++)
                                {
                                    string str = dtde.Columns[k].ToString();
                                    if (dtH.Columns.Contains(str))
                                    {
                                        drt[str] = dr[str];
                                    }
                                }
                                dtH.Rows.Add(drt);
                            }
                        }
                        tran.Update(dtH);
                        
                    }
                }

                // Reports completion before the commit.
                ImportProgress(1, 1, 1, 1, "");
                // Commits every project's deletes and inserts together.
                tran.Close(true);
                MessageBox.Show("数据导入成功","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception, including those from UnZip or the version lookup, rolls back
                // everything done in this run.
                tran.Close(false);
                MessageBox.Show("数据导入失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success, refusal or failure alike, removing the extracted MDB and
                // attachment folders.
                if (System.IO.Directory.Exists(SysParams.zipFileFolder))
                    System.IO.Directory.Delete(SysParams.zipFileFolder, true);
            }
        }
        /// <summary>
        /// 清除指定项目的数据
        /// </summary>
        private void ClearMDB(DataTable dt, string ProId)
        {
            // For each table named in dt's tableName column, deletes rows whose Id starts with
            // ProId. LIKE makes this a prefix match, so "P1" also matches "P10". It runs through
            // CurrencyFunction.RunSql rather than a passed transaction.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string st = "delete from " + dt.Rows[i]["tableName"].ToString() + " where [Id] like '" + SqlText(ProId) + "%'";
                CurrencyFunction.RunSql(st);
            }
        }
        /// <summary>
        /// 解压文件
        /// </summary>
        private void UnZip()
        {
            // Clears anything left from an earlier run; the folder is recreated only when it
            // already existed.
            if (System.IO.Directory.Exists(SysParams.zipFileFolder))
            {
                System.IO.Directory.Delete(SysParams.zipFileFolder, true);
                System.IO.Directory.CreateDirectory(SysParams.zipFileFolder);
            }

            try
            {
                Zip zip = new Zip();
                zip.ZipProgress += new ZipProgressDelegate(zip_ZipProgress);
                zip.UnZip(zipFilePath, SysParams.zipFileFolder);

                // The archive must contain ExportMdb\Model.MDB; ImportMdbFun looks for attachments
                // next to it under ExportMdb\<project id>\.
                importMdb = SysParams.zipFileFolder + "ExportMdb\\Model.MDB";

                // Changes the process-wide current directory to the drive root of the extraction
                // folder.
                System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetPathRoot(SysParams.zipFileFolder));
                string strsql = @"select ID from Pro_Info";
                DataTable dtspro = CurrencyFunction.RunSqlByImportDB(strsql, importMdb); 
                // Reading the first project ID throws when the file cannot be read or Pro_Info is
                // empty, which stops the import before ImportMdbFun's project loop; the value
                // itself is not used.
                string ProId = dtspro.Rows[0]["ID"].ToString();

            }
            catch
            {
                // On any failure the extraction folder is reset and the exception rethrown, so
                // ImportMdbFun's catch reports it and rolls back.
                if (System.IO.Directory.Exists(SysParams.zipFileFolder))
                {
                    System.IO.Directory.Delete(SysParams.zipFileFolder, true);
                    System.IO.Directory.CreateDirectory(SysParams.zipFileFolder);
                }
                throw;
            }
        }

        private void zip_ZipProgress(long progress, long count, int fileProgress, int fileCount, string currFile)
        {
            // Passes Zip's byte and file counts on unchanged, replacing the current file name with
            // a fixed unpacking message.
            ImportProgress(progress, count, fileProgress, fileCount, "正在解压数据...");

        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value stays inside its quoted SQL literal: a'b becomes
            // a''b. Null stays null and concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
