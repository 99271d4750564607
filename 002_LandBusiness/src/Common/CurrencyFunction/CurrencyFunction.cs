/*
 * Static helpers that build SQL text and run it through IDataAccess objects from SysParams.
 * AccessConnection serves the local database, ImportConnection(MdbPath) an external file, and
 * ExportConnection table updates. Most helpers return a DataTable. Others reduce a query to one
 * number, such as a maximum, a count or the next key suffix, or probe for a table or column by
 * running a query and treating any exception as absence. The instance methods CaleCtnAll and
 * HasChild total numeric columns over a tree whose levels are encoded as Sort_Order prefixes.
 */
using System;
using System.Data;
using Valnomex.DataAccess;
namespace BuildLandBusiness
{
    /// <summary>
    /// 功能描叙:公共函数
    /// </summary>
    public class CurrencyFunction
    {
        /// <summary>
        /// 执行某一条数据库语句(外部)
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static DataTable RunSqlByImportDB(string strSql,string MdbPath)
        {
            // On any exception the result is null, not an empty table, so callers must check for
            // null; the finally block closes the import connection on both paths.
            DataTable dt = new DataTable();
            IDataAccess dataAccess = SysParams.ImportConnection(MdbPath);
            try
            {
                dataAccess.RunSql(strSql, ref dt);
                return dt;
            }
            catch
            {
                return null;
            }
            finally
            {
                dataAccess.Close();
            }
        }
        /// <summary>
        /// 更新datatable(外部数据库)
        /// </summary>
        /// <param name="dt"></param>
        public static void RunSqlBy(DataTable dt)     
        {

            // Writes dt's pending row changes through the export connection.
            IDataAccess dataAccess = SysParams.ExportConnection();
            dataAccess.Update(dt);

        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="strsql"></param>
        /// <returns></returns>
        public static DataTable ExportData(string strsql, IDataAccess ida)
        {
            DataTable dt = new DataTable();
            ida.RunSql(strsql, ref dt,true);
            return dt;
        }

        /// <summary>
        /// 判断表是否已经存在。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static bool HasTable(string tableName)
        {
            // Starts true and turns false if the query throws for any reason, so errors other than
            // a missing table also give false.
            bool bl = true;

            try
            {
                RunSql("select * from " + tableName);
            }            
            catch
            {
                bl = false;
            }
            return bl;
        }

        /// <summary>
        /// 判断表中是否存在指定要检查的字段。
        /// </summary>
        /// <param name="columnName">字段名</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static bool HasColumn(string columnName, string tableName)
        {
            bool bl = true;
            try
            {
                // Same probe as HasTable: false whenever selecting the column throws.
                RunSql("select " + columnName + " from " + tableName);
            }
            catch
            {
                bl = false;
            }
            return bl;
        }

        /// <summary>
        /// 执行某一条数据库语句(内部)
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static void RunSql(string strSql)
        {
            // A fresh AccessConnection is requested on each call, and no result is returned.
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql);
        }
         /// <summary>
        /// 执行某一条数据库语句(内部)
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static DataTable GetCurrentDataSql(string strSql)
        {
            DataTable dt = new DataTable();
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;

            
        }

        public static DataTable GetCurrentData(int columnValue, string columnName, string tableName)
        {
            DataTable dt = new DataTable();
            // The value is inserted unquoted as a number: (5, "ID", "T") gives "select * from T
            // where ID = 5".
            string strSql = "select * from " + tableName + " where " + columnName + " = " + columnValue;
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }
        /// <summary>
        /// 从外部数据库查询一个表的信息
        /// </summary>
        /// <param name="columnValue"></param>
        /// <param name="columnName"></param>
        /// <param name="tableName"></param>
        /// <param name="MdbPath"></param>
        /// <returns></returns>
        public static DataTable GetCurrentDataByImport(string columnValue, string columnName, string tableName,string MdbPath)
        {
            DataTable dt = new DataTable();
            string strSql = "select * from " + tableName + " where " + columnName + " = '" + (columnValue ?? "").Replace("'", "''") + "'";
            IDataAccess dataAccess = SysParams.ImportConnection(MdbPath);
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }

        /// <summary>
        /// 在本地库中读取资料
        /// </summary>
        /// <param name="columnValue"></param>
        /// <param name="columnName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable GetCurrentData(string columnValue, string columnName, string tableName)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            // Only these listed tables are sorted by SortID, so each of them must have that
            // column; any other table comes back in no specified order.
            if (tableName == "File_List" || tableName == "UT_GREEN_PRO" || tableName == "UT_LAND_DEVEL" || tableName == "UT_LAND_DEVEL_PLOT" || tableName == "UT_LAND_NEAT_PRO" || tableName == "UT_Land_Control" || tableName == "UT_PRO_DATA" || tableName == "UT_Road_Pro" || tableName == "UT_WATER_PRO" || tableName == "sysTable_Dict")
            {
                strSql = "select * from " + tableName + " where " + columnName + " = '" + (columnValue ?? "").Replace("'", "''") + "' order by SortID";
            }
            else
            {
                strSql = "select * from " + tableName + " where " + columnName + " = '" + (columnValue ?? "").Replace("'", "''") + "' ";
            }
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }
       
        /// <summary>
        /// 读取整个表
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable GetCurrentData(string tableName)
        {
            DataTable dt = new DataTable();
            string strSql = "select * from " + tableName;
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }

        /// <summary>
        /// 读出某个表某字段，重复记录的结果集
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="columnName1"></param>
        /// <param name="columnValue"></param>
        /// <returns></returns>
        public static DataTable GetCurrentData(string tableName, string columnName, string columnName1, string columnValue)
        {
            DataTable dt = new DataTable();
            // Returns the distinct values of columnName over the rows whose columnName1 equals
            // columnValue.
            string strSql = "select distinct " + columnName + " from " + tableName + " where " + columnName1 + "='" + (columnValue ?? "").Replace("'", "''") + "'";
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }
        public static DataTable GetCurrentData(string tableName, string columnName1, string columnName2, int columnValue1, string columnValue2)
        {
            DataTable dt = new DataTable();
            string strSql = "select *  from " + tableName + " where " + columnName1 + "=" + columnValue1 + "and " + columnName2 + "='" + (columnValue2 ?? "").Replace("'", "''") + "'";
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }

        public static DataTable GetCurrentData(string tableName, string columnName1, string columnName2, string columnName3, string columnName4, string columnValue1, int columnValue2, string columnValue3, string columnValue4)
        {
            DataTable dt = new DataTable();
            string strSql = "select *  from " + tableName + " where " + columnName1 + "='" + (columnValue1 ?? "").Replace("'", "''") + "'and " + columnName2 + "=" + columnValue2 + " and " + columnName3 + "='" + (columnValue3 ?? "").Replace("'", "''") + "' and " + columnName4 + "='" + (columnValue4 ?? "").Replace("'", "''") + "'";
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt;
        }
        /// <summary>
        /// 获取指定某个表的某个字段的最大整数值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">字段名</param>
        /// <returns></returns>
        public static int GetCurrentData(string tableName, string columnName)
        {
            DataTable dt = new DataTable();
            // With no rows or only nulls, MAX yields DBNull, whose empty string maps to 0.
            // Otherwise the value must parse as an int or int.Parse throws.
            string strSql = "select max(" + columnName + ") as maxValue from " + tableName;
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            return dt.Rows[0]["maxValue"].ToString() == "" ? 0 : int.Parse(dt.Rows[0]["maxValue"].ToString());

        }
        /// <summary>
        /// 根据proj_Data_Id找表里对应的ID值
        /// </summary>
        /// <param name="proj_Data_Id"></param>
        /// <returns></returns>
        public static string GetProjectId(string proj_Data_Id)
        {
            string sql = "SELECT Proj_Id FROM  UT_PRO_DATA WHERE id='" + (proj_Data_Id ?? "").Replace("'", "''") + "'";
            // The result is whatever GetValue returns for the Proj_Id query on a new local
            // connection.
            return SysParams.AccessConnection().GetValue(sql);
        }

        /// <summary>
        /// 获取表的ID最大值
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static int GetTableMaxId(string tableName)
        {
            int maxID=0;
            DataTable dt = new DataTable();
            // Access Mid is 1-based, so each Id is read from character 27 to its end and converted
            // with CInt. Example: an Id of 28 characters contributes its last two characters. Ids
            // shorter than 27 characters or with a non-numeric tail make the query fail.
            string strSql = "SELECT MAX(CInt(Mid (Id,27, len(Id)-26))) AS maxID  FROM " + tableName;
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            // An empty table or all-null result gives 0, so the first generated key suffix is 1.
            if (dt.Rows[0]["maxID"].ToString()=="")
            {
                maxID = 0;
            }
            else
            {
                maxID = int.Parse(dt.Rows[0]["maxID"].ToString());
            }

            return maxID;

        }

        /// <summary>
        /// 获取指定表的记录的总数
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static int GetTableRowsCount(string tableName)
        {
            DataTable dt = new DataTable();
            // Counts non-null id values; the alias maxValue is only the column name read below.
            string strSql = "select count(id) as maxValue from " + tableName;
            IDataAccess dataAccess = SysParams.AccessConnection();
            dataAccess.RunSql(strSql, ref dt);
            if (string.IsNullOrEmpty(dt.Rows[0]["maxValue"].ToString()))
                return 0;
            else
                return int.Parse(dt.Rows[0]["maxValue"].ToString());

        }
        /// <summary>
        /// 得到表主键ID
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static string GetTableKeyID(string projectId, string districtCode, string tableName)
        {
            // Example: projectId "P", districtCode "D" and a current maximum of 7 give "P-D-8".
            // The suffix read by GetTableMaxId lines up with this counter only when the text
            // before it spans 26 characters.
            int recordCount = CurrencyFunction.GetTableMaxId(tableName) + 1;
            return projectId + "-" + districtCode + "-" + recordCount.ToString();

        }
        /// <summary>
        /// 根据字符串返回字段的和
        /// </summary>
        /// <param name="dt">记录集</param>
        /// <returns>字符串</returns>
        public static string GetSumFields(DataTable dt)
        {

            string strSql = "";
            // Only columns whose name starts with F or f and whose second character is a digit are
            // summed. Columns ID, F1, F2 and Name give "Sum(F1) AS F1,Sum(F2) AS F2".
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string columnName = dt.Columns[i].ColumnName;
                string c1 = columnName.Substring(0, 1).ToUpper();
                string c2 = columnName.Substring(1, 1);
                if (c1 == "F" && "1234567890".IndexOf(c2) >= 0)
                {
                    strSql += "Sum(" + columnName + ") AS " + columnName + ",";
                }

            }
            // Every column name needs at least two characters and at least one column must match;
            // otherwise Substring throws.
            return strSql.Substring(0, strSql.Length - 1);
        }

        /// <summary>
        /// 局部合计数指定栏位
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="site">site="12,1" 格式，表示在SortOrder  第一个位置上为1且第二位置上为2的栏位进行计算合计</param>
        public void CaleCtnAll(ref DataTable dt, string site)
        {
            // For each numeric F-column, the row whose Sort_Order equals site gets the sum of the
            // leaf rows whose Sort_Order starts with site. Example: with rows 12, 121, 122 and
            // 1221 and site "12", row 122 has a child and is skipped, so row 12 = 121 + 1221.
            if (string.IsNullOrEmpty(site))
                return;
            DataRow[] drs = dt.Select("Sort_Order='" + site + "'");
            if (drs.Length > 0)
            {
                DataRow drCurr = drs[0];
                // Selects every deeper row under site at all levels, excluding the site row
                // itself.
                DataRow[] drsc = dt.Select("Sort_Order LIKE '"+site+"%' AND Sort_Order<>'"+site+"'");
                if (drsc.Length > 0)
                {
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        string columnName = dt.Columns[c].ColumnName.ToUpper();
                        string c1 = columnName.Substring(0, 1).ToUpper();
                        string c2 = columnName.Substring(1, 1);
                        if (c1 == "F" && "1234567890".IndexOf(c2) >= 0)
                        {
                            // Reset to 0 before summing, so running the method again recomputes
                            // the total instead of adding to the old one.
                            drCurr[columnName] = 0;
                            for (int i = 0; i < drsc.Length; i++)
                            {
                                // Only rows without children are added, so a subtotal row is not
                                // counted together with the rows it already covers.
                                if (!HasChild(dt, drsc[i]["Sort_Order"].ToString()))
                                {
                                    if(string.IsNullOrEmpty(drsc[i][columnName].ToString()))
                                        drsc[i][columnName] = 0;
                                    drCurr[columnName] = Convert.ToDouble(drCurr[columnName]) + Convert.ToDouble(drsc[i][columnName]);

                                }
                            }

                        }

                    }
                }

            }
        }
        /// <summary>
        /// 判断当前行号是否还有下级节点
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public bool HasChild(DataTable dt, string sortOrder)
        {
            // The row's own Sort_Order matches its LIKE prefix, so more than one match means at
            // least one deeper row exists.
            DataRow[] drs = dt.Select("Sort_Order like '" + sortOrder + "%'");
            if (drs.Length > 1)
            {
                return true;
            }
            return false;
        }

    }
    /// <summary>
    /// 导出进度委托
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="count"></param>
    /// <param name="fileProgress"></param>
    /// <param name="fileCount"></param>
    /// <param name="currFile"></param>
    public delegate void ExportProgressDelegate(long progress, long count, int fileProgress, int fileCount, string currFile);

    /// <summary>
    /// 导入进度委托
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="count"></param>
    /// <param name="fileProgress"></param>
    /// <param name="fileCount"></param>
    /// <param name="currFile"></param>
    public delegate void ImportProgressDelegate(long progress, long count, int fileProgress, int fileCount, string currFile);

    /// <summary>
    /// 进度委托
    /// </summary>
    /// <param name="value"></param>
    /// <param name="max"></param>
    /// <param name="title"></param>
    public delegate void ProgressDelegate(int value, int max, string title);

}
