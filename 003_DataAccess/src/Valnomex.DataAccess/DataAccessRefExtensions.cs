using System.Data;

namespace Valnomex.DataAccess
{
	/// <summary>
	/// 调用方以 ref 传入 DataTable 时转到 out 形式的 RunSql
	/// </summary>
	public static class DataAccessRefExtensions
	{
		public static void RunSql(this IDataAccess dataAccess,string sql,ref DataTable dt)
		{
			dataAccess.RunSql(sql,out dt);
		}

		public static void RunSql(this IDataAccess dataAccess,string sql,ref DataTable dt,bool isUpdate)
		{
			dataAccess.RunSql(sql,out dt,isUpdate);
		}
	}
}
