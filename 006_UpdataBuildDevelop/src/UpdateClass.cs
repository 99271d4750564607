/*
 * Upgrades an installed application in place. It checks the version records in an Access database,
 * rewrites configuration rows in two Access databases, and overwrites an executable and a library
 * with copies embedded in this assembly. DoUpdate drives the whole path: GetDifferentTask and
 * GetOldDifferentTask compare VERSION_MANAGER rows with the two version dictionaries built in the
 * constructor. Update_sysFile then sends its SQL to ExecuteSqlTran and ExecuteSqlTranModle, and
 * UpdateDll extracts the embedded files. The install path given to the constructor locates every
 * file touched, and only DoUpdate moves the progress bar. The UpdateMdb methods build and run
 * statement lists in the same way, but DoUpdate does not call them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
namespace UpdataBuildDevelop
{
    public class UpdateClass
    {
        /// <summary>
        /// Root folder of the installation. It is joined to relative file names by plain string
        /// concatenation, so the caller's trailing separator decides the final paths.
        /// </summary>
        private  string _installPath;
        /// <summary>
        /// Maps a business id to the version this package upgrades it to; the UpdateMdb methods
        /// read their target version strings from here by key.
        /// </summary>
        private  Dictionary<string, string> newestVersion;
        /// <summary>
        /// Maps a business id to the only version this package accepts as its starting point;
        /// GetOldDifferentTask rejects any other recorded version.
        /// </summary>
        private Dictionary<string, string> oldVersion;
        private ProgressBar _progressBar;
        /// <summary>
        /// Only stores the arguments and fills both dictionaries; no database or file is touched
        /// until a method is called.
        /// </summary>
        public UpdateClass(string InstallPath, ProgressBar ProgressBar)
        {
            _installPath = InstallPath;
            _progressBar = ProgressBar;

            //newestVersion 中至关参数为每一个业务类型对应的最新版本号
            newestVersion = new Dictionary<string, string>() {

                {"09","V1.4.4"},
            };
            oldVersion = new Dictionary<string, string>() {

                {"09","V1.4.3"},
            };
           
        }
        /// <summary>
        /// 是否最新版安装包准备升级
        /// </summary>
        public void DoUpdate()
        {
            // The order matters: both version checks must pass before anything is written, so a
            // refused upgrade leaves the databases and files untouched.
            try
            {

                // For example, a VERSION_MANAGER row '09' holding 'V1.4.3' differs from 'V1.4.4',
                // so the list gets one entry and the upgrade continues; a row already at 'V1.4.4'
                // gives an empty list and the exception below.
                ArrayList differentTask=GetDifferentTask();
                if (differentTask.Count==0)
                {
                    throw new Exception("您安装的报盘软件已是最新版本");
                }
                // A row '09' at 'V1.4.3' matches oldVersion and is not listed, so the count is 0.
                // A row at, say, 'V1.4.2' passed the first check but is listed here, so any
                // installation not exactly one step behind is refused.
                ArrayList differenTaskOld = GetOldDifferentTask();
                if (differenTaskOld.Count>0)
                {
                    throw new Exception("当前软件环境不支持执行更新包，请在官网下载最新的报盘软件。");
                }
                
                // With Maximum 40 and a start at 20, the two steps of 10 each end the bar at 40.
                // If a step throws, the bar stays where it was, for example at 20 when
                // Update_sysFile fails.
                this._progressBar.Maximum = 40;
                _progressBar.Value = 20;
                Update_sysFile();
                _progressBar.Value += 10;
                UpdateDll();
                _progressBar.Value += 10;
                
            }
            catch
            {
                
                // Rethrows unchanged, so the caller receives the original exception, including the
                // two messages thrown above.
                throw;
            }
        }

        /// <summary>
        /// //需要升级业务表数据库
        /// </summary>
        public void Update_sysFile()
        {
            // The same list runs against the working database and then the template database, each
            // in its own transaction. If the template run fails, the working database changes are
            // already committed and stay.
            try
            {
                ArrayList SQlist = new ArrayList();
                SQlist.Add("update sysFile_Dict set require=1 where task_type='0902' and file_No='C0902005'");
                SQlist.Add("update sysFile_Dict set require=1 where task_type='0902' and file_No='C0902007'");
                SQlist.Add("update sysFile_Dict set require=1 where task_type='0902' and file_No='C0902008'");

                // Recording the new version last inside the same transaction means the version
                // only changes when the three require updates also commit.
                SQlist.Add("update VERSION_MANAGER set Version_Id='V1.4.4' where Business_Id='09' ");
                ExecuteSqlTran(SQlist);
                /* 还需要升级模板数据库 */
                ExecuteSqlTranModle(SQlist);


            }
            catch
            {
                
                throw;
            }
        }

     
        /// <summary>
        /// Copies each embedded resource over the same-named file in the install folder;
        /// FileMode.Create truncates an existing file before writing. A resource that is not found
        /// is skipped with no error.
        /// </summary>
        private void UpdateDll()
        {
            Stream stream = null;
            FileStream fs = null;
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The resource name is the default namespace plus folder plus file name, so
                // renaming or moving the embedded file makes this return null and the copy is
                // skipped.
                stream = assembly.GetManifestResourceStream("UpdataBuildDevelop.DLL.BuildDevelop.exe");
                if (stream != null)
                {
                    fs = File.Open(_installPath + "BuildDevelop.exe", FileMode.Create, FileAccess.ReadWrite);
                    byte[] bytearr = new byte[1024];
                    int len = 0;
                    // Read returns the number of bytes actually filled, at most 1024 and 0 at end
                    // of stream. Writing only len bytes keeps a short last chunk from adding stale
                    // bytes.
                    while ((len = stream.Read(bytearr, 0, 1024)) > 0)
                    {
                        fs.Write(bytearr, 0, len);
                    }
                    stream.Close();
                    fs.Close();
                }

                // The stream and fs variables are reused for the second file, so the finally block
                // only sees whichever objects were assigned last.
                stream = assembly.GetManifestResourceStream("UpdataBuildDevelop.DLL.BuildLandBusiness.dll");
                if (stream != null)
                {
                    fs = File.Open(_installPath + "BuildLandBusiness.dll", FileMode.Create, FileAccess.ReadWrite);
                    byte[] bytearr = new byte[1024];
                    int len = 0;
                    while ((len = stream.Read(bytearr, 0, 1024)) > 0)
                    {
                        fs.Write(bytearr, 0, len);
                    }
                    stream.Close();
                    fs.Close();
                }
            }
            catch
            {
                
                throw;
            }
            finally {
                // Closes whatever is still open if a read or write throws mid-copy; closing an
                // already closed stream does nothing.
                if (stream != null)
                stream.Close();
                if (fs != null)
                fs.Close();

            }
        }
        /// <summary>
        /// 查询升级要求可以升级到条件记录
        /// </summary>
        /// <returns></returns>
        private ArrayList GetDifferentTask()
        {
            // Lists the ids of rows whose id is known to newestVersion and whose Version_Id
            // differs from it; rows for other business ids are ignored. An empty result means
            // nothing needs upgrading.
            string sql = "select * from VERSION_MANAGER";
            AccessData dbData = new AccessData(_installPath + "\\Data\\BL_DATA.MDB");
            DataTable dt = AccessData.ExecuteDataTable(sql);
            ArrayList taskList = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                string id = dr["Business_Id"].ToString();
                if (newestVersion.ContainsKey(id) && newestVersion[id] != dr["Version_Id"].ToString())
                {
                    taskList.Add(dr["Business_Id"].ToString());
                }
            }
            return taskList;
        }

        /// <summary>
        /// Same scan as GetDifferentTask but against oldVersion, so a non-empty result means some
        /// known business is not at the expected starting version.
        /// </summary>
        private ArrayList GetOldDifferentTask()
        {
            string sql = "select * from VERSION_MANAGER";
            AccessData dbData = new AccessData(_installPath + "\\Data\\BL_DATA.MDB");
            DataTable dt = AccessData.ExecuteDataTable(sql);
            ArrayList taskList = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                string id = dr["Business_Id"].ToString();
                if (oldVersion.ContainsKey(id) && oldVersion[id] != dr["Version_Id"].ToString())
                {
                    taskList.Add(dr["Business_Id"].ToString());
                }
            }
            return taskList;
        }
        /// <summary>
        /// Writes the target version for business '06' to the working database and then, in a
        /// separate transaction, to the template database.
        /// </summary>
        public void UpdateMdb06()
        {
            try
            {

                ArrayList SQlist = new ArrayList();
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["06"] + "' where Business_Id='06'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["06"] + "' where Business_Id='06'");
                ExecuteSqlTranModle(SQlist1);
            }
            catch { throw; }
        }

        /// <summary>
        /// The task_type change for C0818001 runs only in the working database; the template
        /// database receives just the version update.
        /// </summary>
        public void UpdateMdb08()
        {
            try
            {
                ArrayList SQlist = new ArrayList();
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["08"] + "' where Business_Id='08'");
                SQlist.Add("update sysFile_Dict set task_type='0818' where file_no='C0818001'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["08"] + "' where Business_Id='08'");
               
                ExecuteSqlTranModle(SQlist1);
            }
            catch { throw; }
        }

        /// <summary>
        /// Changes the accepted formats and the title of file C0902001 in the working database
        /// only. The version row is updated in both databases.
        /// </summary>
        public void UpdateMdb09New()
        {
            try
            {
                ArrayList SQlist = new ArrayList();
                SQlist.Add("update sysFile_Dict set format_require='XML|TXT',File_Name='采矿权报盘和探矿权报盘电子文件（采矿权用2000大地直角坐标，探矿权用经纬度坐标）' where File_No='C0902001'");
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["09"] + "' where Business_Id='09'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["09"] + "' where Business_Id='09'");
                ExecuteSqlTranModle(SQlist1);
            }
            catch { throw; }
        }

        /// <summary>
        /// Rebuilds the table, dictionary and file-list rows for business types 0901 and 0902 by
        /// deleting and then inserting. Because of this, running it twice leaves one copy of each
        /// row rather than duplicates.
        /// </summary>
        public void UpdateMdb09()
        {
            try
            {
                ArrayList SQlist = new ArrayList();
                SQlist.Add("delete from sysTable_Dict where Business_Type='0902'");
                SQlist.Add("insert into sysTable_Dict(Table_Name,Business_Type)values('PRO_INFO','0902')");
                SQlist.Add("insert into sysTable_Dict(Table_Name,Business_Type)values('UT_LAND_MR','0902')");
                SQlist.Add("insert into sysTable_Dict(Table_Name,Business_Type)values('FILE_LIST','0902')");
                SQlist.Add(@"delete from sys_dictionary where na_dic_name='业务类型' and id_child_code='0902'");
                SQlist.Add(
                    @"insert into sys_dictionary(id,id_parent_code,na_dic_name,id_child_code,na_child_name) values
                ('" + Guid.NewGuid().ToString("N") + @"','09','业务类型','0902','压覆矿产资源申请调查')");
                SQlist.Add("delete from sysFile_Dict where task_type in ('0901','0902')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901001','关于xxxx压覆已查明重要矿产资源的申请函','0901','PDF','原件，加盖建设单位公章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901002','关于xxxx压覆已查明重要矿产资源的评估报告','0901','PDF','原件，报告和图件要符合存档要求，勘查单位法定代表人和总工程师签名并盖章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901003','建设单位委托地质勘查单位对建设项目影响区开展压覆已查明重要矿产资源评估并编制评估报告的委托书','0901','PDF','原件，加盖建设单位公章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901004','勘查单位对建设项目压覆已查明重要矿产资源评估报告的审查意见','0901','PDF','原件，勘查单位法定代表人和总工程师签名并盖章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901005','勘查单位勘查资格证复印件','0901','PDF','原件，加盖勘查单位印章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901006','评审机构对建设项目压覆已查明重要矿产资源评估报告的评审意见书','0901','PDF','原件，评审单位印章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901007','建设单位与矿业权人签订的协议','0901','PDF','原件','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0901008','省国土资源主管部门要求提交的其他有关材料（申请单位的有效通信地址和通讯方式、申请单位的委托书、经办人的有效身份证件等）','0901','PDF','原件','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902001','采矿权报盘和探矿权报盘电子文件（采矿权用80大地直角坐标，探矿权用经纬度坐标）','0902','TXT','','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902002','《四川省建设项目压覆已查明重要矿产资源情况调查表》','0902','PDF','原件，加盖单位公章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902003','建设项目立项或可行性（预可行性）研究的审批文件','0902','PDF','加盖单位公章','0')");
                // 'Other materials' is the only row for 0902 inserted with require '1'; the others
                // use '0'.
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902004','其它材料','0902','PDF','','1')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902005','建设单位委托地质勘查单位对建设项目区域内开展压覆已查明重要矿产资源调查的委托书','0902','PDF','原件，加盖单位公章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902006','勘查单位地质勘查资格证','0902','PDF','原件，加盖单位公章','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902007','被委托地质勘查单位对具体经办人员的委托书（附身份证正反面扫描件）','0902','PDF','附身份证正反面扫描件','0')");
                SQlist.Add(@"insert into sysFile_Dict(File_No,File_Name,task_type,format_require,remark,require) values 
                ('C0902008','建设单位和勘查单位对提供资料真实性的承诺书','0902','PDF','原件','0')");
                // The version update is the last statement of the transaction, so the recorded
                // version changes only if every delete and insert before it succeeds.
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["09"] + "' where Business_Id='09'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["09"] + "' where Business_Id='09'");
                ExecuteSqlTranModle(SQlist1);
            }
            catch { throw; }
        }
        public void UpdateMdb10()
        {
            try
            {
                ArrayList SQlist = new ArrayList();
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["10"] + "' where Business_Id='10'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["10"] + "' where Business_Id='10'");

                ExecuteSqlTranModle(SQlist1);
            }
            catch { throw; }
        }


        public void UpdateMdb11()
        {
            try
            {
                ArrayList SQlist = new ArrayList();
                // Clearing all four task types first keeps the loop's inserts from duplicating
                // rows on a repeat run.
                SQlist.Add("delete from sysFile_Dict where task_type in ('1102','1103','1104','1105')");
                // i runs 2 to 5, giving task types 1102 to 1105. For i = 3 the file numbers are
                // 'C1103001' to 'C1103013'. With 13 rows per type that makes 52 inserts, plus the
                // delete and the version update: 54 statements in one transaction.
                for (int i = 2; i < 6; i++)
                {
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110"+i+"001','申请人提交的换证或新申请资源的报告（加盖鲜章）,换证的应附上原资质正本（扫描件）','110"+i+"','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110"+i+"002','申请人对所提交的各项材料真实性负责的承诺书（加盖鲜章）','110"+i+"','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110"+i+"003','地质灾害治理工程勘察设计施工监理单位资质申请表','110"+i+"','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "004','单位法人资格证明文件、设立单位的批准文件','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "005','在当地工商部门注册或者有关部门登记的证明材料','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "006','法定代表人和技术负责人任命、聘任文件及简历','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "007','资质申报表中所列技术人员的专业技术职称证书、身份证','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "008','承担的地质灾害治理工程勘查设计施工监理工作主要业绩以及有关证明文件','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "009','技术设备清单','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "010','管理水平与质量监控体系说明或认证体系文件','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "011','业务主管部门或单位所在地安监部门近五年来无质量安全事故的证明原件（须主管部门加盖鲜章）','110" + i + "','PDF','0')");
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "012','如有外聘人员，应附上外聘人员与所在单位的聘用合同书原件或扫描件','110" + i + "','PDF','0')");
                    // Only the thirteenth row, 'other attachments', is inserted with require '1'.
                    SQlist.Add("insert into sysFile_Dict(File_No,File_Name,task_type,format_require,require) values ('C110" + i + "013','其他附件','110" + i + "','PDF','1')");                    
                }
                SQlist.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["11"] + "' where Business_Id='11'");
                ExecuteSqlTran(SQlist);
                ArrayList SQlist1 = new ArrayList();
                SQlist1.Add("update VERSION_MANAGER set Version_Id='" + newestVersion["11"] + "' where Business_Id='11'");

                ExecuteSqlTranModle(SQlist1);

            }
            catch { throw; }

        }
       

        /// <summary>
        /// 操作mdb中数据库更新或插入数据
        /// </summary>
        public void ExecuteSqlTran(ArrayList SQLStringList)
        {
            // Opens BL_DATA.MDB under the Data folder with the Jet 4.0 OLE DB provider; the
            // connection is disposed when the using block ends.
            string accessConnstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this._installPath + @"\Data\BL_DATA.MDB;Jet OLEDB:Database Password=";
            string sqlInsert = "";
            using (OleDbConnection connection = new OleDbConnection(accessConnstr))
            {
                connection.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = connection;
                // One transaction covers the whole list, so either every statement commits or, on
                // the first failure, all are rolled back.
                OleDbTransaction tx = connection.BeginTransaction();

                cmd.Transaction = tx;
                try
                {
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n].ToString();
                        // Entries whose trimmed text is shorter than two characters, such as empty
                        // strings, are skipped rather than sent to the provider.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            sqlInsert = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                catch (Exception E)
                {
                    string errorMessage = E.Message;
                    // Rollback undoes the statements that already ran in this call before the
                    // exception is rethrown unchanged to the caller.
                    tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 操作mdb中数据库更新或插入数据
        /// </summary>
        public void ExecuteSqlTranModle(ArrayList SQLStringList)
        {
            // Opens Bl_Model.MDB under Data\DataSource. The relative part has no leading separator
            // here, so _installPath must end with one for this path to resolve.
            string accessConnstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this._installPath + @"Data\DataSource\Bl_Model.MDB;Jet OLEDB:Database Password=";
            using (OleDbConnection connection = new OleDbConnection(accessConnstr))
            {
                connection.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = connection;
                // Same all-or-nothing handling as ExecuteSqlTran, but against the template
                // database and with no copy kept of the last statement text.
                OleDbTransaction tx = connection.BeginTransaction();

                cmd.Transaction = tx;
                try
                {
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n].ToString();
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                catch
                {
                    // Undoes every statement already run in this call, then rethrows so the caller
                    // sees the original failure.
                    tx.Rollback();
                    throw;
                }
            }
        }
    }
}
