/*
 * Reads check rules from sys_check by project type or table name, fetches a chosen column for a
 * project, and tells whether a project's business type name contains 抵押. All queries share the
 * tran connection created with the object.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
   public  class sysCheckServices
    {
        IDataAccess tran = SysParams.AccessConnection();
        /// <summary>
        /// 根据类型查询相应的子类型
        /// </summary>
        public DataTable GetDataByType(string Pro_Type)
        {
            string strsql = "select * from sys_check where Pro_Type='" + SqlText.Escape(Pro_Type) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strsql, ref dt);
            return dt;
        }
        public DataTable GetDataByTabName(string tabname)
        {
            string strsql = "select * from sys_check where Table_Name='" + SqlText.Escape(tabname) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strsql, ref dt);
            return dt;
        }


        public DataTable GetCheck(string Field_Name, string tabname, string pro_ID)
        {
            // Field_Name and tabname go into the SQL as given, unescaped and unquoted, so they
            // must be valid column and table names; only pro_ID is escaped.
            string strsql = "select " + Field_Name + " from " + tabname + " where PRO_ID='" + SqlText.Escape(pro_ID) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strsql,ref dt);
            return dt;
        }

        /// <summary>
        /// 抵押土地证书是否检查
        /// </summary>
        /// <param name="pro_ID">项目ID</param>
        public bool GetDYCheck(string pro_ID)
        {
            string strSql = "select NA_CHILD_NAME from SYS_DICTIONARY where ID_CHILD_CODE=(select Business_Type from Pro_Info where ID='"
                + SqlText.Escape(pro_ID) + "') and ID_PARENT_CODE='08'";
            string tmpStr=    tran.GetValue(strSql);
            // Looks up the business type's name under parent code '08' and returns false when it
            // contains 抵押, true otherwise.
            if (tmpStr.IndexOf("抵押")>-1)
            {
                return false;
            }
            else return true;

        }
    }
}
