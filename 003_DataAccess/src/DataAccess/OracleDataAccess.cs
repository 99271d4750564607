/*
 * Runs stored procedures and SQL text against Oracle through System.Data.OracleClient, returning
 * scalars, row counts, readers, DataSets or DataTables. Open creates the connection whenever the
 * field is null and, in transaction mode, begins a transaction right after opening. In transaction
 * mode one command object in the cmd field is reused: its text is swapped, its parameters cleared,
 * and everything stays open until Close(bool). Outside transaction mode each call ends in Close,
 * which also disposes the connection and drops the command, so the next call starts from nothing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace Valnomex.DataAccess
{
    internal class OracleDataAccess : IDataAccess
    {
        #region 属性,字段
        /// <summary>
        /// Set true by RunSql in update mode and checked by both Update methods.
        /// </summary>
        private bool IsUpdate = false;          //是否更新模式
        private bool isTransaction = false;     //是否启用事物
        /// <summary>
        /// Empty means Open uses ConnectionText.OracleText.
        /// </summary>
        private string strConnection = "";		//Oracle连接字符串

        private OracleConnection con;           //Oracle连接对象
        private OracleTransaction transaction;  //事物对象
        private OracleDataAdapter sda;          //数据适配器
        /// <summary>
        /// Shared command object. It is reused across calls only in transaction mode and is set to
        /// null by Dispose along with the connection.
        /// </summary>
        private OracleCommand cmd;              //命令对象

        public string ConnectionString
        {
            get { return strConnection; }
            set
            {
                // Unlike Close, this only closes the connection without disposing it. The next
                // Open reuses the object and gives it the new string before reopening.
                if (con != null)
                    con.Close();

                strConnection = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public OracleDataAccess()
        {
            isTransaction = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OracleDataAccess(string connectionString)
        {
            isTransaction = false;
            strConnection = connectionString;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否启用事物</param>
        public OracleDataAccess(bool beginTransaction)
        {
            isTransaction = beginTransaction;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否启用事物</param>
        public OracleDataAccess(bool beginTransaction, string connectionString)
        {
            isTransaction = beginTransaction;
            strConnection = connectionString;
        }
        #endregion

        #region RunProc 支持存储过程
        /// <summary>
        /// 调用系统存储过程
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <returns></returns>
        public int RunProc(string procName)
        {
            IDataParameter[] prams = null;
            cmd = CreateCommand(procName, ref prams);

            // ExecuteScalar yields the first column of the first row. No rows gives null, and the
            // method returns 0.
            object result = cmd.ExecuteScalar();
            if (!isTransaction)
                Close();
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
            cmd = CreateCommand(procName, ref prams);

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
        public void RunProc(string procName, ref IDataParameter[] prams, out OracleDataReader dataReader)
        {
            // Close is not called because the reader still needs the connection. Outside a
            // transaction CloseConnection ties the connection to the reader, so closing the reader
            // closes it; inside one the connection stays open.
            cmd = CreateCommand(procName, ref prams);
            //关闭dataReader时关闭连接（事物中不关）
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
            cmd = CreateCommand(procName, ref prams);

            // Stored in the sda field, so this becomes the adapter a later Update would use.
            sda = new OracleDataAdapter(cmd);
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
            cmd = CreateCommand(procName, ref prams);

            sda = new OracleDataAdapter(cmd);
            dt = new DataTable();
            sda.Fill(dt);

            if (!isTransaction)
                Close(); //关闭连接
        }


        #endregion

        #region RunSql(是否返回 支持 insert、update、delete、select等sql语句)
        public int RunSql(string sql)
        {
            Open();
            // In transaction mode the existing command keeps its connection and transaction, and
            // only gets new text with its old parameters cleared. Otherwise a fresh command is
            // built on the current connection.
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // ExecuteNonQuery returns the affected row count as an int, so result is never null
            // here. An UPDATE touching 3 rows returns 3.
            object result = cmd.ExecuteNonQuery();
            if (!isTransaction)
                Close(); //关闭连接
            if (result != null)
                return Convert.ToInt32(result);
            return 0;
        }


        public DataTable RunSql(string sql, ref IDataParameter[] prams)
        {
            cmd = CreateCommand(sql, ref prams);
            // CreateCommand marked the command as a stored procedure. Resetting it to Text lets
            // the same helper run parameterised SQL, with the parameters bound to the placeholders
            // in the text.
            cmd.CommandType = CommandType.Text;

            sda = new OracleDataAdapter(cmd);

            DataTable dt = new DataTable();
            sda.Fill(dt);
            if (!isTransaction)
                Close();
            return dt;
        }

        //当返回OracleDataReader，于是private
        private void RunSql(string sql, out OracleDataReader dataReader)
        {
            // Private helper used by DataExists, which closes and disposes the reader itself.
            Open();
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            //关闭dataReader时关闭连接（事物中不关）
            dataReader = cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 不关闭连接将OracleDataReader做为返回
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        /// <example>
        /// using System.Data.OracleClient;
        /// 
        /// OracleDataAccess dao = new OracleDataAccess();
        /// dao.ConnectionString = "连接字符串";
        /// using(OracleDataReader dr = dao.GetDataReader("sql语句") as OracleDataReader)
        /// {
        ///          // ...dao.RunSql(dr["字段1"].ToString());
        /// }// 在using结束后dao将自动关闭连接
        /// </example>
        public IDataReader GetDataReader(string sql)
        {
            Open();

            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }

            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // Outside a transaction the caller must close the returned reader to release the
            // connection; Close is not called here.
            return cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }
        #endregion

        #region DataSet与DataTable形式调用 支持 insert、update、delete、select等sql语句
        public void RunSql(string sql, out DataSet ds)
        {
            RunSql(sql, out ds, false);
        }

        public void RunSql(string sql, out DataSet ds, bool isUpdate)
        {
            Open();
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }
            cmd.CommandType = CommandType.Text;


            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new OracleDataAdapter(cmd);

            if (isUpdate)
            {
                // The builder is kept only in a local variable, but it registers itself with the
                // adapter. A later sda.Update therefore still generates INSERT, UPDATE and DELETE
                // commands from the SELECT, which needs a primary key in the result.
                OracleCommandBuilder cBuilder = new OracleCommandBuilder(sda);
                IsUpdate = isUpdate;
            }

            ds = new DataSet();
            // Fill leaves the already-open connection open. It names the filled table "Table",
            // which is the name to pass to Update(ds, TableName).
            sda.Fill(ds);
            if (!isTransaction)
                Close();
        }

        public void RunSql(string sql, out DataTable dt)
        {
            RunSql(sql, out dt, false);
        }

        public void RunSql(string sql, out DataTable dt, bool isUpdate)
        {
            Open();
            // 如果有命令对象先清除参数和sql语再赋值
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }
            cmd.CommandType = CommandType.Text;


            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new OracleDataAdapter(cmd);
            OracleCommandBuilder cBuilder = null;
            if (isUpdate)
            {
                cBuilder = new OracleCommandBuilder(sda);
                IsUpdate = isUpdate;
            }
            dt = new DataTable();
            sda.Fill(dt);
            if (!isTransaction)
                Close();
        }
        #endregion

        #region 当用DataSet与DataTable形式调用后可使用Update方法才有效
        /// <summary>
        /// RunSql(out Datatable)适由于更新数据
        /// </summary>
        /// <param name="dt"></param>
        public void Update(DataTable dt)
        {
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");
            // Writes the added, changed and deleted rows of dt through the adapter stored by the
            // latest fill. Nothing is disposed, so the adapter stays usable for further updates.
            sda.Update(dt);
        }

        /// <summary>
        /// RunSql(out ds)适用于更新数据
        /// </summary>
        /// <param name="ds"></param>
        public void Update(DataSet ds, string TableName)
        {
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");

            // TableName must name a table in ds; after RunSql(sql, out ds, true) that is "Table".
            sda.Update(ds, TableName);
        }
        #endregion

        #region 常用工具方法(记录是否存在、返回一个为一值)
        public bool DataExists(string tableName, string where)
        {
            // Only Rownum is selected because the rows' content is never read. The where argument
            // is appended after a space and must include WHERE: table "EMP" with where "WHERE
            // DEPTNO = 10" gives "SELECT Rownum FROM EMP WHERE DEPTNO = 10".
            string sql = "SELECT Rownum FROM " + tableName + " " + where;

            OracleDataReader dr;
            RunSql(sql, out dr);
            // Both branches close and dispose the reader and, outside a transaction, call Close.
            // CloseConnection has already shut the connection, so that Close mainly disposes it
            // and drops cmd.
            if (dr.HasRows)
            {
                dr.Close();
                dr.Dispose();
                if (!isTransaction)
                    Close();
                return true;
            }
            else
            {
                dr.Close();
                dr.Dispose();
                if (!isTransaction)
                    Close();
                return false;
            }
        }


        public string GetValue(string sql)
        {
            Open();
            // 如果有命令对象先清除参数和sql语再赋值
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
            }
            else
            {
                cmd = new OracleCommand(sql, con);
            }
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // ExecuteScalar returns the first cell. Null for no rows becomes "", and a database
            // NULL also gives "" because DBNull converts to an empty string.
            object result = cmd.ExecuteScalar();
            string msg = "";
            if (result != null)
            {
                msg = result.ToString();
            }
            if (!isTransaction)
                Close();

            return msg;
        }
        #endregion

        #region 私有方法
        #region CreateCommand一个Command为支持存储过程
        private OracleCommand CreateCommand(string procName, ref IDataParameter[] prams)
        {
            Open();

            // In transaction mode the old parameters are cleared before the new ones are added, so
            // a reused command does not carry the previous call's parameters. CommandType is reset
            // below because RunSql may have left it as Text.
            if (cmd != null && isTransaction)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = procName;
            }
            else
            {
                cmd = new OracleCommand(procName, con);
            }
            cmd.CommandType = CommandType.StoredProcedure;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            if (prams != null)
            {
                foreach (IDataParameter parameter in prams)
                {
                    // Added without a cast, so each item must be an OracleParameter, such as those
                    // from DataFactory.GetParameter(DatabaseType.Oracle, n).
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
            // con is null at first and after every Close or Dispose, so outside transaction mode a
            // new connection object is created on each call.
            if (con == null)
            {
                //判断通过自定义连接字符串传入
                if (strConnection == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con = new OracleConnection(ConnectionText.OracleText);
                }
                else
                {
                    //通过自定义连接字符串连接
                    con = new OracleConnection(strConnection);
                }
            }
            // A connection closed without being disposed, by the ConnectionString setter or by a
            // CloseConnection reader, is reopened here with the current string.
            if (con.State == ConnectionState.Closed)
            {
                //判断通过自定义连接字符串传入
                if (strConnection == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con.ConnectionString = ConnectionText.OracleText;
                }
                else
                {
                    //通过自定义连接字符串连接
                    con.ConnectionString = strConnection;
                }

                con.Open();

                //检测是否事物开启
                if (isTransaction)   //是事物开启
                {
                    // Every open in transaction mode starts a fresh transaction, so Close(bool)
                    // commits or rolls back only the work done since the last open.
                    transaction = con.BeginTransaction(); //创建事物
                }
            }
        }
        //释放
        public void Dispose()
        {
            // Disposing and nulling con forces the next Open to build a new connection.
            if (con != null)
            {
                con.Dispose();
                con = null;
                cmd = null; //命令对象随连接作废
            }
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            if (con != null)
            {
                // Close always disposes as well, so afterwards con and cmd are null and the next
                // call rebuilds both.
                con.Close();
                Dispose();
            }
        }
        /// <summary>
        /// 提交事务关闭连接
        /// </summary>
        /// <param name="commit"></param>
        public void Close(bool commit)
        {
            //提交或回滚事务
            if (transaction != null)
            {
                // The commit or rollback runs before Close. If it throws, Close is skipped and the
                // connection stays open.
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
