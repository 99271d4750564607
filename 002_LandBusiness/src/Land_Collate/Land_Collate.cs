/*
 * Keeps one UT_LAND_COLLATE row per project id. Delete and insert run on a connection the caller
 * supplies, so they can share the caller's transaction, while reads and table updates use the
 * instance's own connection.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness.Land_Collate
{
    public class Land_Collate
    {
        IDataAccess trans = SysParams.AccessConnection();
        /// <summary>
        /// Reused by every method to hold the last SQL text it built.
        /// </summary>
        private string strSql = null;
        /// <summary>
        /// 根据ProID删除数据
        /// </summary>
        /// <param name="pro_id"></param>
        /// <param name="tran"></param>
        public void DeleteData(string pro_id, IDataAccess tran)
        {
            strSql = "delete from UT_LAND_COLLATE where Pro_Id='" + Function.SqlQuote(pro_id) + "'";
            tran.RunSql(strSql);
        }

        /// <summary>
        /// Creates a row that has only a new GUID ID and the project id; all other columns are left
        /// to their defaults.
        /// </summary>
        public void InsertData(string pro_id, IDataAccess tran)
        {
            string id = Guid.NewGuid().ToString();
            strSql = "insert into UT_LAND_COLLATE (ID,Pro_Id) VALUES ('" + id + "','" + Function.SqlQuote(pro_id) + "') ";
            tran.RunSql(strSql);
        }

        public DataTable GetData(string pro_id)
        {
            strSql = "select * from UT_LAND_COLLATE where Pro_Id='" + Function.SqlQuote(pro_id) + "'";
            DataTable dt = new DataTable();
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }

        /// <summary>
        /// Saves the changes of a table obtained from GetData through the instance connection.
        /// </summary>
        public void UpdataData(DataTable dt)
        {
            trans.Update(dt);
        }
    }
}
