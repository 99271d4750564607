/*
 * Queries sys_AnyFile by business type, and counts File_List rows for a project and file number.
 * Every call uses the non-transactional connection opened when the instance was created.
 */
using System.Data;
using Valnomex.DataAccess;


namespace BuildLandBusiness
{
    public class sys_AnyFileServices
    {
        IDataAccess tran = SysParams.AccessConnection();
        //获得指定类型的文件夹
        public DataTable GetDataByBusiness_Type(string Business_Type, string file_No)
        {
            // File_No is matched as a substring, so "12" also returns numbers such as "112" or
            // "120".
            string strSql = "select * from sys_AnyFile where Business_Type='" + SysParams.EscapeSql(Business_Type) + "'"
              + " AND File_No like '%" + SysParams.EscapeSql(file_No) + "%'";
            DataTable bl = new DataTable();
            tran.RunSql(strSql, ref bl, true);
            return bl;
        }
        //获得所有文件上下文
        public DataTable GetDataByBusiness_Type(string Business_Type)
        {
            string strSql = "select * from sys_AnyFile where Business_Type='" + SysParams.EscapeSql(Business_Type) + "'";
            DataTable bl = new DataTable();
            tran.RunSql(strSql, ref bl, true);
            return bl;
        }
        //查询数据个数
        public int GetDataNum(string ID, string File_No)
        {
            // This count reads File_List, not sys_AnyFile, with exact Pro_Id and File_No matches.
            // The result is whatever RunSql returns for that query.
            string strSql = "select count(id) from File_List where Pro_Id='" + SysParams.EscapeSql(ID) + "' and File_No ='" + SysParams.EscapeSql(File_No) + "'";
            return tran.RunSql(strSql);
        }

    }
}
