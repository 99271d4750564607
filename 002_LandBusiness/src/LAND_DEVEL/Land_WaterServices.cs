/*
 * Follows the same pattern for water facility rows. The parameterless GetData lists templates from
 * Land_Water_Modle by Sort, and the other methods read, update or delete UT_LAND_WATER rows tied
 * either to a project by pro_id or to one row by ID. Methods that take an IDataAccess use the
 * caller's connection so that several steps can share it; the rest use the tran field or a new
 * connection.
 */
using System.Data;
using Valnomex.DataAccess;
namespace BuildLandBusiness.LAND_DEVEL
{
    public class Land_WaterServices
    {
        IDataAccess tran = SysParams.AccessConnection();
       /// <summary>
        ///  查询设施信息
       /// </summary>
        public DataTable GetData()
        {
            // A new connection here hides the tran field.
            IDataAccess tran = SysParams.AccessConnection();
            string strsql = "select * from Land_Water_Modle order by Sort";
            DataTable dt = new DataTable();
            try
            {
                tran.RunSql(strsql, ref dt);
                return dt;
            }
            catch
            {
                throw;
            }

        }

        public DataTable GetData(string PRO_id)
        {
            string strsql = "select * from UT_LAND_WATER where pro_id='" + SqlText.Escape(PRO_id)+"' order by Sort";
            DataTable dt = new DataTable();
            tran.RunSql(strsql, ref dt,true);
            return dt;
        }
        /// <summary>
        /// Runs on the caller's trans, so this read can share one connection with Update and
        /// DelDataByPid.
        /// </summary>
        public DataTable GetData(string PRO_id, IDataAccess trans)
        {
            string strsql = "select * from UT_LAND_WATER where pro_id='" + SqlText.Escape(PRO_id) + "' order by Sort";
            DataTable dt = new DataTable();
            trans.RunSql(strsql, ref dt, true);
            return dt;
        }

        public void Update(DataTable dt, IDataAccess trans)
        {
            trans.Update(dt);
        }
        public void DelData(string id)
        {
            IDataAccess tran = SysParams.AccessConnection();
            string strsql = "delete * from  UT_LAND_WATER where ID='" + SqlText.Escape(id) + "'";
            DataTable dt = new DataTable();
            try
            {
                tran.RunSql(strsql);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes every UT_LAND_WATER row of project pid on the caller's connection.
        /// </summary>
        public void DelDataByPid(string pid, IDataAccess trans)
        {
            string strsql = "delete * from  UT_LAND_WATER where pro_id='" + SqlText.Escape(pid) + "'";
            DataTable dt = new DataTable();
            try
            {
                trans.RunSql(strsql);
            }
            catch
            {
                throw;
            }
        }
    }
}
