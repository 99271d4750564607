/*
 * Reads and writes project state rows through Valnomex IDataAccess. The parameterless GetData
 * lists the Land_Info table by Sort on a fresh connection, and the other overload returns a
 * project's UT_LAND_PRO rows by Sort. Update saves an edited table of those rows, and DelData
 * removes one row by ID.
 */
using System.Data;
using Valnomex.DataAccess;

//文件名称：	Land_Info.cs
//文件功能描述:	【开发事前管理，项目状态表】的业务处理类
//数据库表：    UT_LAND_PRO


namespace BuildLandBusiness.LAND_DEVEL
{
    public class Land_Info
    {
        IDataAccess tran = SysParams.AccessConnection();

        /// <summary>
        ///  查询状态信息
        /// </summary>
        public DataTable GetData()
        {
            // Opens its own connection for this query only, hiding the tran field.
            IDataAccess tran = SysParams.AccessConnection();
            string strsql = "select * from  Land_Info order by Sort";
            
            try
            {
                DataTable dt = new DataTable();
                tran.RunSql(strsql, ref dt);
                return dt;
            }
            catch
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }
        /// <summary>
        ///  查询状态信息
        /// </summary>
        public DataTable GetData(string PRO_id)
        {
            string strsql = "select * from  UT_LAND_PRO where pro_id='" + SqlText.Escape(PRO_id)+"' order by Sort";
            DataTable dt = new DataTable();
            tran.RunSql(strsql,ref dt,true);
            return dt;
        }

        /// <summary>
        ///状态数据更新
        /// </summary>
        public void Update(DataTable dt)
        {
            tran.Update(dt);
        }

        /// <summary>
        /// 删除状态信息
        /// </summary>
        public void DelData(string id)
        {
            string strsql = "delete * from  UT_LAND_PRO where ID='" + SqlText.Escape(id) + "'";
            tran.RunSql(strsql);
        }
    }
}
