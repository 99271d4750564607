/*
 * Reads, inserts and saves UT_LAND_PRP rows by project id. Inserts run on a connection the caller
 * supplies and get a new GUID as ID; reads and updates use the instance's own connection.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class UT_LAND_PRP
    {
        IDataAccess trans = SysParams.AccessConnection();
        private string strSql = null;

        public DataTable GetData(string pro_ID)
        {
            DataTable dt = new DataTable();
            strSql = "select * from UT_LAND_PRP where Pro_Id='" + Function.SqlQuote(pro_ID) + "'";
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }

        /// <summary>
        /// Sets only ID, Pro_Id, Pro_Name and CtnCode; the other columns are left to their
        /// defaults.
        /// </summary>
        public void InsertData(string pro_ID, string Pro_Name, string CtnCode, IDataAccess tran)
        {
            string id = Guid.NewGuid().ToString();
            strSql = "insert into UT_LAND_PRP(ID,Pro_Id,Pro_Name,CtnCode) values('" + id + "','" + Function.SqlQuote(pro_ID) + "','" + Function.SqlQuote(Pro_Name) + "','" + Function.SqlQuote(CtnCode) + "')";
            tran.RunSql(strSql);

        }

        public void UpdataData(DataTable dt)
        {
            trans.Update(dt);
        }
    }
}
