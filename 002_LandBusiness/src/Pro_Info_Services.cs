/*
 * Manages project records in Pro_Info and removes a project from every place it is stored.
 * InsertData adds a project under a new GUID and returns that id, and lookups go through
 * CurrencyFunction.GetCurrentDataSql. Each DeleteAllData variant reads the table list from
 * sysTable_Dict, issues one delete per listed table keyed by the project id, and then removes the
 * project's file folder with SysTableClass.DelFolder. Variants that receive an IDataAccess leave
 * closing to the caller, while the one-argument DeleteAllData opens and closes its own connection.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class Pro_Info_Services
    {
        /// <summary>
        ///  查询数据
        /// </summary>
        public DataTable GetData(string type)
        {
            string strSql = "select * from Pro_Info where Business_Type='" + SqlText.Escape(type) + "'";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }

        /// <summary>
        /// 查询数据(根据项目ID查询)
        /// </summary>
        public DataTable GetDataByPro_Id(string pro_Id)
        {
            string strSql = "select * from Pro_Info where ID='" + SqlText.Escape(pro_Id) + "'";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }

        /// <summary>
        ///  插入数据
        /// </summary>
        public string InsertData(string Pro_Name, string type, IDataAccess tran)
        {
            string id = Guid.NewGuid().ToString();
            string strSql = "insert into Pro_Info(ID,Pro_Name,Business_Type) values ('"
                + id + "','"
                + SqlText.Escape(Pro_Name) + "','"
                + SqlText.Escape(type) + "')";
            tran.RunSql(strSql);
            // The id is made here and never read back, so the returned value is the caller's only
            // handle on the new project's key.
            return id;
        }


        /// <summary>
        ///删除项目及附属表信息
        /// </summary>
        public void DeleteAllData(string projId, string _Business_Type, IDataAccess tran)
        {
            try
            {
                // Only tables registered in sysTable_Dict for this business type are cleared; a
                // table missing from that list keeps its rows.
                string strSqlStr = "select * from sysTable_Dict where Business_Type= '" + SqlText.Escape(_Business_Type) + "'";
                DataTable SqlDt = new DataTable();
                //取得执行sql数据
                tran.RunSql(strSqlStr, ref SqlDt);
                for (int i = 0; i < SqlDt.Rows.Count; i++)
                {
                    string strSql = string.Empty;
                    // The key column depends on the table: PRO_INFO uses ID, the three
                    // UT_LAND_MR_PLOT tables use projid, and every other listed table uses Pro_Id.
                    // Table names come from sysTable_Dict and are inserted unquoted.
                    if (SqlDt.Rows[i]["Table_Name"].ToString() == "PRO_INFO")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where ID = '"
                        + SqlText.Escape(projId) + "'";
                    }
                    else if (SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTSPE"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTPNT"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOT")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + "  where projid='"
                        + SqlText.Escape(projId) + "'";
                    }
                    else
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where Pro_Id = '"
                        + SqlText.Escape(projId) + "'";
                    }
                    // Statements run one at a time on tran; if one throws, the earlier deletes
                    // have already been sent, and what becomes of them depends on how the caller
                    // closes the connection.
                    tran.RunSql(strSql);
                }

            }
            catch
            {
                throw;
            }
             // Reached only when every delete succeeded, since the catch rethrows; the files are
             // removed last and are outside the connection's work.
             SysTableClass.DelFolder(projId);
        }


        /// <summary>
        ///删除项目及附属表信息
        /// </summary>
        public void DeleteAllData(string projId)
        {
            // This variant reads every sysTable_Dict row, with no business-type filter, and owns
            // its connection.
            IDataAccess tran = SysParams.AccessConnection(true);
            string strSql = string.Empty;
            try
            {
                string strSqlStr = "select * from sysTable_Dict";
                DataTable SqlDt = new DataTable();
                tran.RunSql(strSqlStr, ref SqlDt);
                for (int i = 0; i < SqlDt.Rows.Count; i++)
                {
                    if (SqlDt.Rows[i]["Table_Name"].ToString() == "PRO_INFO")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where ID = '"
                        + SqlText.Escape(projId) + "'";
                    }//删除测量外业数据
                    else if (SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTSPE"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTPNT"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOT")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + "  where projid='"
                        + SqlText.Escape(projId) + "'";
                    }
                    else
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where Pro_Id = '"
                        + SqlText.Escape(projId) + "'";
                    }
                    tran.RunSql(strSql);
                }
                // Close(true) is reached only after all deletes have run; any exception closes the
                // connection with false instead and is then rethrown.
                tran.Close(true);
            }
            catch
            {
                tran.Close(false);
                throw;
            }
            //删除文件
            SysTableClass.DelFolder(projId);
        }


        public string Get_CtnCode(string proId)
        {
            try
            {
                // Takes six characters starting at index 2, so "AB123456CD" returns "123456". A
                // null id, or one shorter than eight characters, throws, and the catch returns
                // "000" instead.
                return proId.Substring(2, 6);
            }
            catch
            {
                return "000";
            }
        }

        /// <summary>
        /// Deletes by project name: the id is looked up from PRO_INFO by Pro_Name and
        /// Business_Type, and only that single id is cascaded, even if several projects share the
        /// name.
        /// </summary>
        public void DeleteAllDataName(string itemName, string _Business_Type, IDataAccess tran)
        {
            string projId = "";
            try
            {
                string strSqlStr = "select * from sysTable_Dict where Business_Type= '" + SqlText.Escape(_Business_Type) + "'";
                DataTable SqlDt = new DataTable();
                tran.RunSql(strSqlStr, ref SqlDt);
                strSqlStr = "select id from PRO_INFO where Pro_Name='" + SqlText.Escape(itemName) + "' and Business_Type='" + SqlText.Escape(_Business_Type) + "'";
                // The lookup runs after the table list is read; the cascade below then matches
                // exactly as in DeleteAllData.
                projId = tran.GetValue(strSqlStr);
                for (int i = 0; i < SqlDt.Rows.Count; i++)
                {
                    string strSql = string.Empty;
                    if (SqlDt.Rows[i]["Table_Name"].ToString() == "PRO_INFO")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where ID = '"
                        + SqlText.Escape(projId) + "'";
                    }
                    else if (SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTSPE"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOTPNT"
                        || SqlDt.Rows[i]["Table_Name"].ToString() == "UT_LAND_MR_PLOT")
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + "  where projid='"
                        + SqlText.Escape(projId) + "'";
                    }
                    else
                    {
                        strSql = "delete from "
                        + SqlDt.Rows[i]["Table_Name"].ToString()
                        + " where Pro_Id = '"
                        + SqlText.Escape(projId) + "'";
                    }
                    tran.RunSql(strSql);
                }

            }
            catch
            {
                throw;
            }
            // Removes the folder of the resolved id after the deletes.
            SysTableClass.DelFolder(projId);
        }

    }
}
