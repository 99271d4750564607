/*
 * Declares a data-access contract: a settable connection string, and members that run stored
 * procedures or SQL into counts, tables, datasets or readers, write tables back, and close.
 */
using System.Data;

namespace Valnomex.DataAccess
{
	public interface IDataAccess
	{
		string ConnectionString
		{
			get;set;
		}

		bool DataExists(string tableName,string where);

		string GetValue(string sql);

		int RunProc (string procName);

		/// <summary>
		/// The parameter array is passed by ref, so an implementation may replace the array itself,
		/// not just set values on its items.
		/// </summary>
		int RunProc(string procName,ref IDataParameter[] prams);

		void RunProc(string procName,ref IDataParameter[] prams,out DataSet ds);
		void RunProc(string procName,ref IDataParameter[] prams,out DataTable dt);

		int RunSql(string sql);

		DataTable RunSql(string sql,ref IDataParameter[] prams);

		void RunSql(string sql,out DataSet ds);
		void RunSql(string sql,out DataTable dt);

		void RunSql(string sql,out DataSet ds,bool isUpdate);
		void RunSql(string sql,out DataTable dt,bool isUpdate);

		//获取自定义类型的DataReader
		IDataReader GetDataReader(string sql);
		void Update(DataTable dt);
		void Update(DataSet ds,string TableName);

		void Close();
		void Close(bool commit);
	}
}
