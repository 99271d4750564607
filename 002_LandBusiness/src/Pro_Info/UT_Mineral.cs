/*
 * Reads, inserts and saves UT_Mineral rows by project id. Inserts run on a caller's connection
 * with a new GUID ID and store the project name in report_name; reads and updates use the instance
 * connection.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class UT_Mineral
    {
        IDataAccess trans = SysParams.AccessConnection();
        private string strSql = null;

        public DataTable GetData(string pro_ID)
        {
            DataTable dt = new DataTable();
            strSql = "select * from UT_Mineral where Pro_Id='" + Function.SqlQuote(pro_ID) + "'";
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }

        public void InsertData(string pro_ID, string Pro_Name, string CtnCode, IDataAccess tran)
        {
            string id = Guid.NewGuid().ToString();
            // The name parameter is written to report_name, and the code to Ctn_Code.
            strSql = "insert into UT_Mineral(ID,Pro_Id,report_name,Ctn_Code) values('" + id + "','" + Function.SqlQuote(pro_ID) + "','" + Function.SqlQuote(Pro_Name) + "','" + Function.SqlQuote(CtnCode) + "')";
            tran.RunSql(strSql);

        }

        public void UpdataData(DataTable dt)
        {
            trans.Update(dt);
        }
    }
}
