/*
 * Reads and writes UT_GEOLOGIC_HD rows for a project. Each instance opens a non-transactional
 * connection when created and keeps it for GetData and UpdataData. The strSql field is overwritten
 * by every call.
 */
using System;
using System.Linq;
using Valnomex.DataAccess;
using System.Data;


namespace BuildLandBusiness
{
    public class UT_GEOLOGIC_HD
    {
        IDataAccess trans = SysParams.AccessConnection();
        string strSql = null;
        public DataTable GetData(string pro_ID)
        {
            DataTable bl = new DataTable();
            strSql = " select * from UT_GEOLOGIC_HD where Pro_Id='" + SysParams.EscapeSql(pro_ID) + "'";
            trans.RunSql(strSql, ref bl, true);
            return bl;

        }
        /// <summary>
        /// 新增
        /// </summary>
        public void InsertData(string pro_ID, string Pro_Name, string CtnCode, IDataAccess tran)
        {
            string intID = Guid.NewGuid().ToString(); 
            // Uses the caller's tran instead of the instance connection, so the insert takes part
            // in that caller's transaction. DateTime.Now is written as text in the current
            // culture.
            strSql = "insert into UT_GEOLOGIC_HD(ID,Pro_Id,Pro_Name,CtnCode,DataTime) values('" + intID + "','" + SysParams.EscapeSql(pro_ID) + "','" 
                + SysParams.EscapeSql(Pro_Name) + "','" + SysParams.EscapeSql(CtnCode) + "','" + DateTime.Now  + "')";
            tran.RunSql(strSql);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dt"></param>
        public void UpdataData(DataTable dt)
        {
            // Sends the table's pending row changes through the instance connection.
            trans.Update(dt);
        }
    }
}
