/*
 * Data access for UT_PLOT rows, all keyed by pro_Id. The write methods and the GetData overload
 * that takes tran run on the caller's transaction, while GetData(string) uses the connection
 * opened with the instance.
 */
using System;
using System.Data ;
using Valnomex.DataAccess;

namespace BuildLandBusiness.Land_Collate
{
    public class UT_PLOT
    {
        private string strsql = null;
        private IDataAccess trans = SysParams.AccessConnection();
        public DataTable GetData(string Pro_Id, IDataAccess tran)
        {
            strsql = "select * from UT_PLOT where pro_Id='" + SqlText(Pro_Id) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strsql, ref dt, true);
            return dt;
        }
        public DataTable GetData(string Pro_Id)
        {
            strsql = "select * from UT_PLOT where pro_Id='" + SqlText(Pro_Id) + "'";
            DataTable dt = new DataTable();
            trans.RunSql(strsql, ref dt, true);
            return dt;
        }
        public void DeleteData(string ID, IDataAccess tran)
        {
            // Removes every plot of the project, since ID is matched against pro_Id.
            strsql = "delete from UT_PLOT where pro_Id='" + SqlText(ID) + "'";
            tran.RunSql(strsql);
        }
        public void UpdataData(DataTable dt, IDataAccess tran)
        {
            tran.Update(dt);
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertData(string pro_id,string Plot_No ,IDataAccess tran)
        {
            // Each plot row gets a new GUID as its ID.
            string strID = Guid.NewGuid().ToString();
            strsql = "insert into UT_PLOT (ID,Pro_Id,Plot_No) VALUES('" + strID + "','" + SqlText(pro_id)  +"','" + SqlText(Plot_No) +"')";
            tran.RunSql(strsql);
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes for quoted SQL literals; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
