/*
 * Reads and writes UT_LAND_APPLICATION and its child table UT_LAND_APPLICATION_CHILD: lookups by
 * Pro_Id or ID, inserts with a newly generated GUID key, and bulk updates of a DataTable. The
 * overloads without a tran argument use the connection the instance gets when it is created. Those
 * with tran run on the caller's IDataAccess, so several calls can run on one connection. In every
 * query, values are wrapped in single quotes with embedded quotes doubled, and null becomes ''.
 */
using System.Data;
using System;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    /// <summary>
    /// Land_Application 的摘要说明。
    /// </summary>
    public class UT_LAND_APPLICATION_Services
    {
        /// <summary>
        /// Overwritten by each query method, so it holds only the most recent statement.
        /// </summary>
        string strSQL = null;
        /// <summary>
        /// Taken from SysParams.AccessConnection() once per instance and reused by GetData and
        /// GetDataByID without tran.
        /// </summary>
        IDataAccess trans = SysParams.AccessConnection();

        public UT_LAND_APPLICATION_Services()
		{
		}
        public DataTable GetData(String Pro_ID)
        {
            strSQL = "SELECT * FROM UT_LAND_APPLICATION WHERE Pro_Id='" + (Pro_ID ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            trans.RunSql(strSQL, ref dt,true);
            return dt;

        }
        /// <summary>
        /// 根据主键取出一行数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetDataByID(String ID)
        {
            // Despite its place beside GetData, this reads the child table
            // UT_LAND_APPLICATION_CHILD by its ID column.
            strSQL = "SELECT * FROM UT_LAND_APPLICATION_CHILD WHERE ID='" + (ID ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            trans.RunSql(strSQL, ref dt, true);
            return dt;
        }
        /// <summary>
        /// 插入一条数据
        /// </summary>
        /// <param name="pro_Id"></param>
        /// <param name="Ctn_Code"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public string InsertData(string pro_Id, string Ctn_Code, IDataAccess tran)
        {
            // The key is generated here rather than by the database and returned, so the caller
            // gets the new row's ID.
            string tableKeyID = Guid.NewGuid().ToString();
            strSQL = "insert into UT_LAND_APPLICATION(ID,Pro_Id,Ctn_Code) values ('" + tableKeyID + "','" + (pro_Id ?? "").Replace("'", "''") + "','" + (Ctn_Code ?? "").Replace("'", "''") + "')";
            tran.RunSql(strSQL);
            return tableKeyID;
        }
        /// <summary>
        /// 根据Id取一条数据
        /// </summary>
        /// <param name="Pro_ID"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        public DataTable GetData(String Pro_ID, IDataAccess tran)
        {
            strSQL = "SELECT * FROM UT_LAND_APPLICATION WHERE Pro_Id='" + (Pro_ID ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strSQL, ref dt, true);
            return dt;

        }
        /// <summary>
        /// 根据主键取出一行数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetDataByID(String ID, IDataAccess tran)
        {
            strSQL = "SELECT * FROM UT_LAND_APPLICATION_CHILD WHERE ID='" + (ID ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strSQL, ref dt, true);
            return dt;
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="tran"></param>
        public void UpdateData(DataTable dt, IDataAccess tran)
        {
            tran.Update(dt);
        }
        /// <summary>
        /// 插入子表数据
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="pro_Id"></param>
        /// <param name="tran"></param>
        public void InsertDataChild(string ID,string pro_Id, IDataAccess tran)
        {
            // ID is written as given, so the child row's key is chosen by the caller.
            strSQL = "insert into UT_LAND_APPLICATION_CHILD(ID,Pro_Id) values ('" + (ID ?? "").Replace("'", "''") + "','" + (pro_Id ?? "").Replace("'", "''") + "')";
            tran.RunSql(strSQL);
            
        }
        /// <summary>
        /// 根据proId查出Ctn_Code
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public string Get_CtnCode(string proId)
        {
            // Runs through CurrencyFunction.GetCurrentDataSql on its own connection rather than
            // the instance's trans. It returns the first row's Ctn_Code, or "" when no row
            // matches.
            string sql = "select Ctn_Code from UT_LAND_APPLICATION where Pro_Id='" + (proId ?? "").Replace("'", "''") + "'";
            DataTable dt = CurrencyFunction.GetCurrentDataSql(sql);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Ctn_Code"].ToString() : "";
        }
	}
}

namespace BuildLandBusiness.LAND_DEVEL
{
    /// <summary>
    /// 导出进度委托
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="count"></param>
    /// <param name="fileProgress"></param>
    /// <param name="fileCount"></param>
    /// <param name="currFile"></param>
    public delegate void ExportProgressDelegate(long progress, long count, int fileProgress, int fileCount, string currFile);
}
