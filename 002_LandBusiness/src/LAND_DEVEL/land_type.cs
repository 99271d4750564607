/*
 * Reads land-type rows and writes changes back. The model list comes from LAND_TYPE_MODLE in Sort
 * order, through a new connection on each call. A project's rows come from UT_lAND_TYPE_INFO.
 * Reads, updates and deletes on that table share the `tran` connection, which is made when the
 * object is built.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Valnomex.DataAccess;
namespace BuildLandBusiness.LAND_DEVEL
{
  	public class land_type//用地类别模型
	{
	
		public land_type()
		{
			
		}
		
		public DataTable GetData()
		{
			IDataAccess DA=SysParams.AccessConnection();
			string sqlstr="select * from  LAND_TYPE_MODLE   order by Sort ";
			try
			{
				DataTable table = new DataTable();
				DA.RunSql(sqlstr,ref table);
				return table;
			}
			catch
			{
				throw;
			}
			
		}
		
		public DataTable GetData(string PRO_id)
		{
			
            // A null PRO_id becomes an empty string, and single quotes are doubled so the id stays
            // inside the SQL literal.
            string strsql = "select * from  UT_lAND_TYPE_INFO where pro_id='" + (PRO_id ?? "").Replace("'", "''") + "' order by Sort";
			DataTable dt=new DataTable();
			tran.RunSql(strsql,ref dt,true);


			return dt;
		}
	
		/// <summary>
		/// 批量更新
		/// </summary>
		/// <param name="dt"></param>
		public void Update(DataTable dt)
		{
			tran.Update(dt);
		}
		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="id"></param>
		public void DelData(string id)
		{
            string strSql = "delete * from  UT_lAND_TYPE_INFO where ID='" + (id ?? "").Replace("'", "''") + "'";
			tran.RunSql(strSql);
		}
        private IDataAccess tran = SysParams.AccessConnection();
    }
}
