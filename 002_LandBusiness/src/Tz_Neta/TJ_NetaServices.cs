/*
 * Reads and deletes UT_TJ_Neta rows per project, and reads the TJ_Neta_Modle template ordered by
 * Sort. Overloads that take an IDataAccess run on the caller's connection so they can join its
 * transaction; the others use the instance field tran.
 */
using System.Data;
using System.Windows.Forms;
using Valnomex.DataAccess;


namespace BuildLandBusiness.LAND_DEVEL
{
    public class TJ_NetaServices
    {
        IDataAccess tran = SysParams.AccessConnection();
        public DataTable GetData()
        {
            // Opens a separate connection just for this read of the template.
            IDataAccess trans = SysParams.AccessConnection();
            string sqlString = "select * from TJ_Neta_Modle order by Sort";
            try
            {
                DataTable dt = new DataTable();
                trans.RunSql(sqlString, ref dt);
                return dt;
            }
            catch
            {
                throw;
            }
        }
        public DataTable GetData(string PRO_id)
        {
            string sqlString = "select * from UT_TJ_Neta where pro_id='" + Function.SqlQuote(PRO_id) + "' order by Sort";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        public DataTable GetData(string PRO_id, IDataAccess trans)
        {
            string sqlString = "select * from UT_TJ_Neta where pro_id='" + Function.SqlQuote(PRO_id) + "' order by Sort";
            DataTable dt = new DataTable();
            trans.RunSql(sqlString, ref dt, true);
            return dt;
        }
        public void Update(DataTable dt, IDataAccess trans)
        {
            trans.Update(dt);
        }
        public void DelData(string id)
        {
            // The "delete * from" form is Access/Jet SQL syntax. This delete removes a single row
            // by ID through the instance connection.
            string sqlString = "delete * from  UT_TJ_Neta where ID='" + Function.SqlQuote(id) + "'";
            tran.RunSql(sqlString);
        }
        /// <summary>
        /// Deletes all of a project's rows on the caller's connection; the catch rethrows, so the
        /// caller decides whether to roll back.
        /// </summary>
        public void DelDataByPid(string pid, IDataAccess trans)
        {
            string sqlString = "delete * from  UT_TJ_Neta where pro_id='" + Function.SqlQuote(pid) + "'";
            DataTable dt = new DataTable();
            try
            {
                trans.RunSql(sqlString);
            }
            catch
            {
                throw;
            }
        }
    }
}
