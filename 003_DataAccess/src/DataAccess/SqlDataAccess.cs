/*
 * Runs stored procedures and SQL text against SQL Server through SqlClient, returning scalars,
 * readers, DataSets or DataTables over one connection object kept in a field. Open creates that
 * object on first use, reopens it whenever it is closed and, in transaction mode, begins a
 * transaction that later commands attach to. Outside transaction mode each call closes the
 * connection when done, or hands that job to the returned reader; in transaction mode it stays
 * open until Close(bool). A RunSql call with isUpdate true leaves its adapter, with a command
 * builder attached, in a field for Update.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Valnomex.DataAccess
{
    internal class SqlDataAccess : IDataAccess
    {
        #region 属性,字段
        /// <summary>
        /// Fixed by the constructor. It decides whether Open begins a transaction and whether each
        /// call closes the connection afterwards.
        /// </summary>
        private bool isTransaction = false;         //是否启用事物
        /// <summary>
        /// Set true by RunSql in update mode; both Update methods throw while it is false.
        /// </summary>
        private bool IsUpdate = false;              //是否更新模式
        /// <summary>
        /// Empty means Open takes ConnectionText.SqlText instead.
        /// </summary>
        private string strConnectionString = "";    //数据库连接
        private SqlConnection con;                  //Sql连接对象
        private SqlTransaction transaction;         //事务对象
        /// <summary>
        /// Adapter from the latest RunSql that fills a DataSet or DataTable or takes parameters;
        /// Update writes through it.
        /// </summary>
        private SqlDataAdapter sda;                 //数据适配器

        public string ConnectionString
        {
            get { return strConnectionString; }
            set
            {
                //修改连接字符串时自动关闭原来的连接
                Close();
                // Close above left the object alive but closed, so the next Open assigns this
                // string before reopening it.
                strConnectionString = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlDataAccess()
        {
            isTransaction = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlDataAccess(string connectionString)
        {
            isTransaction = false;
            strConnectionString = connectionString;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否开启事务</param>
        public SqlDataAccess(bool beginTransaction)
        {
            isTransaction = beginTransaction;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否开启事务</param>
        public SqlDataAccess(bool beginTransaction, string connectionString)
        {
            isTransaction = beginTransaction;
            strConnectionString = connectionString;
        }
        #endregion

        #region 公共方法

        #region ExecuteExists 记录是否存在
        public bool DataExists(string tableName, string where)
        {
            // The where argument is appended after a space and must include its own WHERE. For
            // example, where "WHERE Id = 5" on table "Users" gives "SELECT * FROM Users WHERE Id =
            // 5", and an empty where tests whether the table has any row.
            string sql = "SELECT * FROM " + tableName + " " + where;

            SqlDataReader dr;
            RunSql(sql, out dr);
            // Disposing the reader closes the connection outside a transaction, since RunSql
            // opened it with CloseConnection; inside one the connection stays open.
            using (dr)
            {
                if (dr.HasRows)
                    return true;
                else return false;
            }
        }
        #endregion

        #region GetValue 返回首行首列的值
        public string GetValue(string sql)
        {
            DataTable dt;
            // Runs the non-update overload, which closes the connection outside a transaction
            // before the value is read from the filled table.
            RunSql(sql, out dt);
            // No rows gives "". A NULL first cell also gives "" because DBNull converts to an
            // empty string.
            if (dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            else return "";
        }
        #endregion

        #region ExecuteProc 支持存储过程
        /// <summary>
        /// 调用系统存储过程
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <returns></returns>
        public int RunProc(string procName)
        {
            IDataParameter[] prams = null;
            SqlCommand cmd = CreateCommand(procName, ref prams);

            // ExecuteScalar gives the first column of the first row. A procedure that returns no
            // result set yields null, and the method returns 0.
            object result = cmd.ExecuteScalar();
            if (!isTransaction)
                Close(); //关闭连接
            if (result != null)
                return Convert.ToInt32(result);
            return 0;
        }

        /// <summary>
        /// 调存储过程，并对参数赋值
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">参数</param>
        /// <returns></returns>
        public int RunProc(string procName, ref IDataParameter[] prams)
        {
            // Output and return-value parameters in prams are filled after execution, so callers
            // read them from the same objects they passed in.
            SqlCommand cmd = CreateCommand(procName, ref prams);

            object result = cmd.ExecuteScalar();
            if (!isTransaction)
                Close(); //关闭连接

            if (result != null)
                return Convert.ToInt32(result);

            return 0;
        }

        /// <summary>
        /// DataReader形式返回数据，并对参数赋值
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">参数</param>
        /// <returns></returns>
        public void RunProc(string procName, ref IDataParameter[] prams, out SqlDataReader dataReader)
        {
            // Close is not called because the reader still needs the connection. Outside a
            // transaction CloseConnection makes closing the reader close the connection, so the
            // caller must close the reader.
            SqlCommand cmd = CreateCommand(procName, ref prams);
            //关闭dataReader时关闭连接（事务中不关）
            dataReader = cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

       /// <summary>
        /// DataSet形式返回数据，并对参数赋值
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">参数</param>
        /// <returns></returns>
        public void RunProc(string procName, ref IDataParameter[] prams, out DataSet ds)
        {
            SqlCommand cmd = CreateCommand(procName, ref prams);

            // This adapter is local, so the sda field used by Update is left untouched.
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            ds = new DataSet();
            sda.Fill(ds);

            if (!isTransaction)
                Close(); //关闭连接
        }

        /// <summary>
        /// DataTable形式返回数据，并对参数赋值
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">参数</param>
        /// <returns></returns>
        public void RunProc(string procName, ref IDataParameter[] prams, out DataTable dt)
        {
            SqlCommand cmd = CreateCommand(procName, ref prams);

            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            dt = new DataTable();
            sda.Fill(dt);

            if (!isTransaction)
                Close(); //关闭连接
        }
        #endregion

        #region ExecuteSql 使用SQL语句
        /// <summary>
        /// 直接执行sql语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>首行首列的整数值，无结果时返回0</returns>
        public int RunSql(string sql)
        {
            Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // Uses ExecuteScalar, not ExecuteNonQuery: an INSERT, UPDATE or DELETE returns null
            // here and the method returns 0. A statement ending in SELECT SCOPE_IDENTITY() that
            // yields 17 gives 17.
            object result = cmd.ExecuteScalar();
            if (!isTransaction)
                Close(); //关闭连接
            if (result != null)
                return Convert.ToInt32(result);
            return 0;
        }

        /// <summary>
        /// 使用DataTable返回数据，并对参数赋值
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="prams">参数</param>
        /// <returns></returns>
        public DataTable RunSql(string sql, ref IDataParameter[] prams)
        {
            SqlCommand cmd = CreateCommand(sql, ref prams);
            // CreateCommand set StoredProcedure. Resetting it to Text lets the same helper run
            // parameterised SQL, with the parameters bound by name to @ placeholders in the text.
            cmd.CommandType = CommandType.Text;

            sda = new SqlDataAdapter(cmd);

            DataTable dt = new DataTable();
            sda.Fill(dt);
            if (!isTransaction)
                Close();

            return dt;
        }

        /// <summary>
        /// 使用DataReader返回
        /// </summary>
        /// <param name="sql">sql语句</param>
        private void RunSql(string sql, out SqlDataReader dataReader)
        {
            // Private helper for DataExists, which disposes the returned reader.
            Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            //关闭dataReader时关闭连接（事务中不关）
            dataReader = cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 不关闭连接将DataReader做为返回
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        /// <example>
        /// using System.Data.SqlClient;
        /// 
        /// SqlServerDataAccess dao = new SqlServerDataAccess();
        /// dao.ConnectionString = "连接字符串";
        /// using(SqlDataReader dr = dao.GetDataReader("sql语句") as SqlDataReader)
        /// {
        ///          // ...dao.RunSql(dr["字段1"].ToString());
        /// }// 在using结束后dao将自动关闭连接
        /// </example>
        public IDataReader GetDataReader(string sql)
        {
            Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // Outside a transaction the caller must dispose the returned reader, as in the using
            // block above, to release the connection.
            return cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 使用DataSet返回数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        public void RunSql(string sql, out DataSet ds)
        {
            RunSql(sql, out ds, false);
        }

        /// <summary>
        /// 使用DataSet返回数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="isUpdate">是否dataset会修改后再提交到数据库</param>
        public void RunSql(string sql, out DataSet ds, bool isUpdate)
        {
            Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new SqlDataAdapter(cmd);
            if (isUpdate)
            {
                // The builder is held only in a local variable, but it subscribes to the adapter.
                // A later sda.Update therefore still gets INSERT, UPDATE and DELETE commands
                // generated from this SELECT, which needs a primary key or unique column in the
                // result.
                SqlCommandBuilder cBuilder = new SqlCommandBuilder(sda);
                IsUpdate = isUpdate;
            }
            ds = new DataSet();
            // The filled table is named "Table", which is the name to pass to Update(ds,
            // TableName).
            sda.Fill(ds);

            if (!isTransaction)
                Close();
        }

        /// <summary>
        /// 使用DataTable返回数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        public void RunSql(string sql, out DataTable dt)
        {
            RunSql(sql, out dt, false);
        }

        /// <summary>
        /// 使用DataTable返回数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="isUpdate">是否dataset会修改后再提交到数据库</param>
        public void RunSql(string sql, out DataTable dt, bool isUpdate)
        {
            Open();
            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new SqlDataAdapter(cmd);
            if (isUpdate)
            {
                SqlCommandBuilder cBuilder = new SqlCommandBuilder(sda);
                IsUpdate = isUpdate;
            }
            dt = new DataTable();
            sda.Fill(dt);

            if (!isTransaction)
                Close();
        }


        /// <summary>
        /// 更新数据库当以更新模式使用RunSQL时才有效
        /// </summary>
        /// <param name="dt"></param>
        public void Update(DataTable dt)
        {
            // The check passes once any update-mode RunSql has run; sda is whichever adapter the
            // latest fill stored.
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");
            // Sends the added, changed and deleted rows of dt through the generated commands.
            // Nothing is disposed, so repeated Update calls work on the same adapter.
            sda.Update(dt);
        }

        /// <summary>
        /// 更新数据库当以更新模式使用RunSQL时才有效
        /// </summary>
        /// <param name="ds"></param>
        public void Update(DataSet ds, string TableName)
        {
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");
            sda.Update(ds, TableName);
        }
        #endregion

        #endregion

        #region 私有方法

        #region 创建Command对象
        /// <summary>
        /// 创建命令对象
        /// </summary>
        /// <param name="procName">sql语名／存储过程名</param>
        /// <param name="prams">参数列表</param>
        /// <returns></returns>
        private SqlCommand CreateCommand(string procName, ref IDataParameter[] prams)
        {
            Open(); //打开连接
            SqlCommand cmd = new SqlCommand(procName, con);
            // RunSql(sql, ref prams) also passes plain SQL here and resets the type to Text
            // afterwards.
            cmd.CommandType = CommandType.StoredProcedure;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            if (prams != null)
            {
                foreach (IDataParameter parameter in prams)
                {
                    // Items must be SqlParameter objects, such as those from
                    // DataFactory.GetParameter(DatabaseType.SqlServer, n); the collection rejects
                    // an item from another provider.
                    cmd.Parameters.Add(parameter);
                }
            }

            return cmd;
        }
        #endregion

        #region Open、Dispose、Close
        //打开连接
        private void Open()
        {
            //如果是空创建新连接
            if (con == null)
            {
                //判断通过自定义连接字符串传入
                if (strConnectionString == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con = new SqlConnection(ConnectionText.SqlText);
                }
                else
                {
                    //通过自定义连接字符串连接
                    con = new SqlConnection(strConnectionString);
                }
            }
            //如果是关闭的打开连接
            if (con.State == ConnectionState.Closed)
            {
                //判断通过自定义连接字符串传入
                if (strConnectionString == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con.ConnectionString = ConnectionText.SqlText;
                }
                else
                {
                    //通过自定义连接字符串连接
                    con.ConnectionString = strConnectionString;
                }

                // The string is reassigned just before opening because the setter may have changed
                // it while the connection was closed. An open connection's string cannot be
                // changed.
                con.Open(); //打开连接

                if (isTransaction) //是事务开启
                {
                    // Each open in transaction mode starts a new transaction. In that mode nothing
                    // closes the connection until Close(bool), so all commands share the
                    // transaction.
                    transaction = con.BeginTransaction();
                }
            }
        }

        //释放
        public void Dispose()
        {
            if (con != null)
            {
                // Nulling con makes the next Open create a new connection object.
                con.Dispose();
                con = null;
            }
        }

        //关闭连接
        public void Close()
        {
            // This only closes the connection. The object is kept so Open can reopen it, and an
            // uncommitted transaction is not committed here.
            if (con != null)
                con.Close();
        }

        //提交事务并关闭连接
        public void Close(bool commit)
        {
            //提交或回滚事务
            if (transaction != null)
            {
                // Commits when commit is true, otherwise rolls back. If that throws, the Close
                // below is skipped and the connection stays open.
                if (commit)
                    transaction.Commit();
                else transaction.Rollback();
            }

            Close();
        }
        #endregion

        #endregion
    }
}
