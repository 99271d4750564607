/*
 * Wraps the system tables for administrative codes, users, settings and file requirements, mostly
 * through CurrencyFunction.GetCurrentData, GetCurrentDataSql and RunSql. Instance query methods
 * store their result in the shared dt field before returning it, and TabSpace reports its progress
 * through the Progress event. The static members can be called without an instance: DelFolder
 * removes a project's file folder, CheckImportCtnCode classifies how an imported code relates to
 * the current one, and GetFileDictName looks up a file name by its number.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class SysTableClass
    {
        /// <summary>
        /// Most query methods overwrite this field, and the table they return is the same object
        /// kept here until the next query.
        /// </summary>
        DataTable dt;
        private string sqlStr = "";
        /// <summary>
        /// Raised only by TabSpace, once per row, with a percent, a fixed total of 100 and a status
        /// message.
        /// </summary>
        public event ProgressDelegate Progress;

        /// <summary>
        /// 取得sysCtn-Paramter数据表的数据（行政区代码参数表）
        /// </summary>
        public DataTable Get_sysCtn_Paramter()
        {
            dt = CurrencyFunction.GetCurrentData("sysCtn_Paramter");
            return dt;
        }

        /// <summary>
        /// 取得sysCanton_Code数据表数据（行政区代码表）,根据行政区代码
        /// </summary>
        public DataTable Get_sysCtnDt(int ctnCode)
        {
            dt = CurrencyFunction.GetCurrentData(ctnCode, "Ctn_Code", "sysCanton_Code");
            return dt;
        }

        /// <summary>
        /// 根据行政区代码取得行政区名称
        /// </summary>
        public string Get_sysCtn_Name(int ctnCode)
        {
            string ctnName = "";
            // Reuses Get_sysCtnDt and takes Ctn_Name from the first row; an unknown code gives an
            // empty string.
            dt = Get_sysCtnDt(ctnCode);
            if (dt.Rows.Count > 0)
            {
                ctnName = dt.Rows[0]["Ctn_Name"].ToString();
            }

            return ctnName;
        }

        /// <summary>
        /// 根据行政区代码取得sysCanton_Code数据表数据（行政区代码表）
        /// </summary>
        public string Get_sysCtn_Site(int ctnCode)
        {
            string ctnSite = "";
            dt = Get_sysCtnDt(ctnCode);
            if (dt.Rows.Count > 0)
            {
                ctnSite = dt.Rows[0]["Site"].ToString();
            }
            return ctnSite;
        }

        /// <summary>
        /// 插入sysCtn-Paramter数据表的数据（行政区代码参数表）
        /// </summary>
        public void Insert_sysCtn_Paramter(int ctnCode, string ctnName, string ctnAbb, string buessiesType)
        {
            // Clears the table first so that it holds only the row inserted next; the two
            // statements run separately, so a failed insert leaves the table empty.
            sqlStr = "DELETE FROM sysCtn_Paramter";
            CurrencyFunction.RunSql(sqlStr);
            
            // ctnCode is an int and goes in unquoted; the text values are escaped and quoted.
            sqlStr = "insert into sysCtn_Paramter(CTN_CODE,CTN_NAME,CTN_ABB,Task_Type) values ("
            + ctnCode + ",'"
            + SqlText.Escape(ctnName) + "','"
            + SqlText.Escape(ctnAbb) + "','"
            + SqlText.Escape(buessiesType) + "')";
            CurrencyFunction.RunSql(sqlStr);
        }

        /// <summary>
        /// 更新sysCtn-Paramter数据表的数据（行政区代码参数表）
        /// </summary>
        public void Updata_sysCtn_Paramter(string buessiesType)
        {
            // where 1=1 matches every row, which after Insert_sysCtn_Paramter is the single
            // parameter row.
            sqlStr = "update sysCtn_Paramter set Task_Type='" + SqlText.Escape(buessiesType) + "' where 1=1";
            CurrencyFunction.RunSql(sqlStr);
        }

        /// <summary>
        /// 取得sysUser数据表数据（用户表）
        /// </summary>
        public DataTable Get_sysUser()
        {
            dt = CurrencyFunction.GetCurrentData("sysUser");
            return dt;
        }

        /// <summary>
        /// 更新sysUser数据表数据(系统用户表)
        /// </summary>
        /// <param name="name">用户名</param>
        /// <param name="password">密钥</param>
        public void Update_sysUser(string name, string password)
        {
            // There is no WHERE clause, so every sysUser row gets this name and the MD5 hash of
            // the password, which CheckUser later compares against.
            sqlStr = "update sysUser set Name='" + SqlText.Escape(name) + "',[Key]='" + Function.ComputeMD5(password) + "'";
            CurrencyFunction.RunSql(sqlStr);
        }

        /// <summary>
        /// 检查用户账号及密钥
        /// </summary>
        /// <param name="userName">用户账号</param>
        /// <param name="userPassword">用户密钥</param>
        public bool CheckUser(string userName, string userPassword)
        {
            bool checkState = false;
            //连锁查询SYS_USER
            DataTable userDt = CurrencyFunction.GetCurrentData(userName, "Name", "sysUser");
            if (userDt.Rows.Count > 0)
            {
                // Only the first row with this Name is checked; a missing user or a hash mismatch
                // returns false.
                if (userDt.Rows[0]["Key"].ToString() == Function.ComputeMD5(userPassword))
                {
                    checkState = true;
                }
            }
            return checkState;
        }

        /// <summary>
        /// 格式化(行政区代码)层级组织
        /// </summary>
        public int TabSpace(ref DataTable dt)
        {
            // checkLen holds the Sort_Order length at the last level change, and tabSpaceLen holds
            // the indent for rows at that length; maxLen tracks the widest padded name.
            int tabSpaceLen = 0, checkLen = 0, maxLen = 0;  //初始化
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dtRow = dt.Rows[i];
                // Together the two comparisons mean the length differs from checkLen, and only
                // then is the indent recomputed. When the first row's Ctn_Code is "100000" the
                // indent equals the length; otherwise it is three less, so a Sort_Order of length
                // 6 gives 3 spaces.
                if ((dtRow["Sort_Order"].ToString().Length > checkLen) ||
                    (dtRow["Sort_Order"].ToString().Length < checkLen))
                {
                    checkLen = dtRow["Sort_Order"].ToString().Length;    //判断是否有多个层级
                    if (dt.Rows[0]["Ctn_Code"].ToString() == "100000")
                        tabSpaceLen = checkLen;//武汉市还有市辖区有再判断
                    else
                        tabSpaceLen = checkLen - 3;  //区别于武汉市  减去行政代码3
                }
                // Rows with an empty Town are indented on Ctn_Name and the others on Town, so each
                // row shows one indented name.
                if (string.IsNullOrEmpty(dtRow["Town"].ToString()))
                    dtRow["Ctn_Name"] = dtRow["Ctn_Name"].ToString().PadLeft(dtRow["Ctn_Name"].ToString().Length + tabSpaceLen, ' ');
                else
                    dtRow["Town"] = dtRow["Town"].ToString().PadLeft(dtRow["Town"].ToString().Length + tabSpaceLen, ' ');

                int dtLen = 0;
                // The length is read after padding and tabSpaceLen is added again: Town "ABC" with
                // an indent of 3 pads to 6 characters and counts as 9.
                if (string.IsNullOrEmpty(dtRow["Town"].ToString()))
                    dtLen = dtRow["Ctn_Name"].ToString().Length + tabSpaceLen;
                else
                    dtLen = dtRow["Town"].ToString().Length + tabSpaceLen;
                if (maxLen < dtLen)
                    maxLen = dtLen;
                if (Progress != null)
                {
                    // Progress is reported after each row as i out of the row count, so four rows
                    // report 0, 25, 50 and 75, never 100.
                    float cur=(Convert.ToSingle(i)/Convert.ToSingle(dt.Rows.Count));
                    Progress.Invoke(Convert.ToInt32(cur * 100), 100, "正在处理行政区的层级组织数据，请稍候");
                }

            }

            // Marks the padded names as unchanged so that a later DataAdapter-style update does
            // not write the indentation back; the widest count is then returned to the caller.
            dt.AcceptChanges();  //  更新dataTable 变化值
            return maxLen;

        }


        /// <summary>
        /// 取得sysFileDict数据表的数据（文件编码字典表），已提交文件数据
        /// </summary>
        public DataTable Get_sysFileDict(string task_type, string ID)
        {
            // Returns one row per file type of the task. require=1 shows as '否' and any other
            // value as '是', num counts the File_List rows of project ID with that File_No, and
            // rows sort by require, then by File_No.
            string sqlStr = "select sysFile_Dict.id,sysFile_Dict.File_No,sysFile_Dict.file_name,sysFile_Dict.format_require,sysFile_Dict.remark,IIF(sysFile_Dict.require=1,  '否' ,'是' ) as require,(select count(id) from File_List where Pro_Id='"
                        + SqlText.Escape(ID) + "' and File_No =sysFile_Dict.File_No) as num from sysFile_Dict  where sysFile_Dict.task_type='"
                        + SqlText.Escape(task_type) + "' order by require,sysFile_Dict.File_No";
            dt = CurrencyFunction.GetCurrentDataSql(sqlStr);
            return dt;
        }

        public DataTable Get_sysParameters(bool type)
        {
            // The bool is appended as True or False, so IsVisible is compared with a boolean
            // literal.
            string sqlStr = "select * from sysParameters where IsVisible="+type+" order by sxh ";       
            dt = CurrencyFunction.GetCurrentDataSql(sqlStr);
            return dt;
        }

        public void UpdateSysParameters(string value,string key)
        {
            string sqlStr = "";
            // Upserts by key: a lookup decides between INSERT and UPDATE, and the two run as
            // separate statements.
            if (CurrencyFunction.GetCurrentDataSql("SELECT * FROM sysParameters WHERE [Key]='"+SqlText.Escape(key)+"'").Rows.Count==0)
            {
                sqlStr = "INSERT INTO sysParameters([Key],[Value]) VALUES('" + SqlText.Escape(key) + "','" + SqlText.Escape(value) + "')";
            }
            else 
            {
                sqlStr = "update sysParameters set [Value]='" + SqlText.Escape(value) + "' where [Key] = '" + SqlText.Escape(key) + "'";
            }
            CurrencyFunction.RunSql(sqlStr);
        }

        public string GetCtnCode(int ctnCode)
        {
            string ctnCodeStr = "";
            DataTable tempTab = new DataTable();
            // Returns the parent and grandparent codes as a quoted, comma-separated list, so
            // parent 12 whose own parent is 1 gives "'12','1'". No row gives an empty string, a
            // missing grandparent gives "'12',''", and a non-numeric parent code makes int.Parse
            // throw.
            string strSql = "select Parent_Code from sysCanton_Code where Ctn_Code=" + ctnCode;
            tempTab = CurrencyFunction.GetCurrentDataSql(strSql);
            if (tempTab.Rows.Count > 0)
            {
                ctnCodeStr = tempTab.Rows[0]["Parent_Code"].ToString();
                //第二上级
                strSql = "select Parent_Code from sysCanton_Code where Ctn_Code=" + int.Parse(ctnCodeStr);
                tempTab = CurrencyFunction.GetCurrentDataSql(strSql);
                ctnCodeStr = "'" + ctnCodeStr + "','" + (tempTab.Rows.Count > 0 ? tempTab.Rows[0]["Parent_Code"].ToString() : "") + "'";
            }
            return ctnCodeStr;
        }

        /// <summary>
        /// 删除项目相关的所有文件
        /// </summary>
        /// <param name="proId">项目ID</param>
        public static void DelFolder(string proId)
        {
            // Deletes SysParams.strFileFolder + proId with all its contents; a missing folder is
            // skipped without error.
            if (Directory.Exists(SysParams.strFileFolder + proId + "\\"))
            {
                Directory.Delete(SysParams.strFileFolder + proId + "\\", true);
            }
        }
        
        /// <summary>
        /// 检查数据导入是否合法
        /// </summary>
        /// <returns>0:error;1:OK;2:数据文件在当前喜尔省下;3:数据文件在当前县级行政区(附件全部下载)</returns>
        public static int CheckImportCtnCode(string importCtnCode, string currenyCtnCode)
        {
            // Compares two codes by their Site values. It returns 1 when the codes are equal, 3
            // when the current code's row has a Site starting with the import Site, 2 when the
            // reverse holds, and 4 otherwise. Every branch assigns one of these, so the initial 0
            // is not returned.
            int checkResult = 0;
            string sqlStr = "";
            DataTable tempTab = new DataTable();
            string importSite = "";
            string currenySite = "";

            //数据导入的是同一行政区的数据
            if (importCtnCode == currenyCtnCode)
            {
                checkResult = 1;
            }
            else
            {
                // Both codes must parse as int, or int.Parse throws before any query runs.
                sqlStr = "select Site from sysCanton_Code where Ctn_Code=" + int.Parse(importCtnCode);
                tempTab = CurrencyFunction.GetCurrentDataSql(sqlStr);
                if (tempTab.Rows.Count > 0)
                {
                    importSite = tempTab.Rows[0]["Site"].ToString();
                }
                sqlStr = "select Site from sysCanton_Code where Ctn_Code=" + int.Parse(currenyCtnCode);
                tempTab = CurrencyFunction.GetCurrentDataSql(sqlStr);
                if (tempTab.Rows.Count > 0)
                {
                    currenySite = tempTab.Rows[0]["Site"].ToString();
                }
                // This is a prefix match: import Site "AB" matches current Site "ABC". If the
                // import code has no row, importSite stays empty and the pattern '%' matches every
                // row.
                sqlStr = "select * from sysCanton_Code where Site like '" + SqlText.Escape(importSite) + "%'";
                tempTab = CurrencyFunction.GetCurrentDataSql(sqlStr);
                if (Function.DtExistStr(tempTab, "Ctn_Code", currenyCtnCode))
                {
                    checkResult = 3;
                }
                else
                {
                    sqlStr = "select * from sysCanton_Code where Site like '" + SqlText.Escape(currenySite) + "%'";
                    tempTab = CurrencyFunction.GetCurrentDataSql(sqlStr);
                    if (Function.DtExistStr(tempTab, "Ctn_Code", importCtnCode))
                    {
                        checkResult = 2;
                    }
                    else
                    {
                        checkResult = 4;
                    }
                }
            }
            return checkResult;
        }

        public static string GetFileDictName(string fileDictNo)
        {
            string fileDictName = "";
            string sqlStr = "select File_Name from sysFile_Dict where File_No='" + SqlText.Escape(fileDictNo) + "'";
            DataTable fileDictDt = CurrencyFunction.GetCurrentDataSql(sqlStr);
            if (fileDictDt.Rows.Count > 0)
            {
                // Only the first match is used; an unknown number returns an empty string.
                fileDictName = fileDictDt.Rows[0]["File_Name"].ToString();
            }
            return fileDictName;
        }

        public  string GetFormat_requireByID(string id)
        {
            string format_require=string.Empty;
            string sqlStr = "select * from sysFile_Dict where File_No='" + SqlText.Escape(id) + "'";
            DataTable fileDictDt = CurrencyFunction.GetCurrentDataSql(sqlStr);
            if (fileDictDt.Rows.Count > 0)
            {
                // id is matched against File_No, not against the table's id column.
                format_require = fileDictDt.Rows[0]["format_require"].ToString();
            }
            return format_require;
        }

        /// <summary>
        /// Lists the required File_No values (require=0) for the task that are not in filenos, so
        /// {"A","B"} adds "and File_No not in ('A','B')". A null or empty filenos returns every
        /// required number.
        /// </summary>
        public DataTable GetRequireById(string task_type,string[] filenos)
        {
            string sqlStr = "select File_No from sysFile_Dict where task_type='" + SqlText.Escape(task_type) + "'  and require=0";
            if (filenos != null && filenos.Length > 0)
            {
                sqlStr += " and File_No not in (";
                for (int i = 0;i < filenos.Length;i++)
                {
                    if (i ==filenos.Length - 1)
                    {
                        sqlStr += "'"+SqlText.Escape(filenos[i]) + "')";
                    }
                    else
                    {
                        sqlStr += "'" + SqlText.Escape(filenos[i]) + "',";
                    }
                }
            }
            return CurrencyFunction.GetCurrentDataSql(sqlStr);
        }

        public DataTable GetRequireById(string task_type)
        {
            string sqlStr = "select File_No from sysFile_Dict where task_type='" + SqlText.Escape(task_type) +"'  and require=0";
            
            return CurrencyFunction.GetCurrentDataSql(sqlStr);
        }

        public DataTable GetRequire(string task_type, string[] filenos)
        {
            // Unlike GetRequireById, this needs filenos to be non-null and non-empty, because the
            // in list is closed only by its last element.
            string sqlStr = "select File_No from sysFile_Dict where task_type='" + SqlText.Escape(task_type) + "'  and require=0 and File_No  in (";

            for (int i = 0; i < filenos.Length; i++)
            {
                if (i == filenos.Length - 1)
                {
                    sqlStr += "'" + SqlText.Escape(filenos[i]) + "')";
                }
                else
                {
                    sqlStr += "'" + SqlText.Escape(filenos[i]) + "',";
                }
            }
            
            return CurrencyFunction.GetCurrentDataSql(sqlStr);
        }
    }
}
