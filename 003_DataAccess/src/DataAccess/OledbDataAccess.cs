/*
 * Runs stored procedures and SQL text against an OLE DB source and returns scalars, readers,
 * DataSets or DataTables. All of these use one connection object held in a field. Every call goes
 * through Open, which builds or reopens that connection and, in transaction mode, starts a
 * transaction that later commands attach to. Outside transaction mode each call closes the
 * connection when done, or leaves that to the returned reader; in transaction mode it stays open
 * until Close(bool). RunSql in update mode leaves an adapter and command builder in fields for
 * Update.
 */
#region using
using System;
using System.Data;
using System.Data.OleDb;
#endregion

namespace Valnomex.DataAccess
{
    internal class OledbDataAccess : IDataAccess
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
        /// Empty means Open takes ConnectionText.AccessText instead.
        /// </summary>
        private string strConnection = "";          //数据库连接

        private OleDbConnection con;                //Oledb连接对象
        private OleDbTransaction transaction;       //事物对象
        /// <summary>
        /// Adapter from the latest RunSql that fills a DataSet or DataTable. The builder exists
        /// only after update mode, and Update writes through both.
        /// </summary>
        private OleDbDataAdapter sda;               //数据适配器
        private OleDbCommandBuilder cBuilder;       //命令构造器

        public string ConnectionString
        {
            get { return strConnection; }
            set
            {
                //修改连接字符串时自动关闭原来的连接
                Close();

                // The connection was closed just above, so the next Open assigns this string
                // before reopening it. An empty value switches back to the configured string.
                strConnection = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public OledbDataAccess()
        {
            isTransaction = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OledbDataAccess(string connectionString)
        {
            isTransaction = false;
            strConnection = connectionString;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否使用事物</param>
        public OledbDataAccess(bool beginTransaction)
        {
            isTransaction = beginTransaction;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="beginTransaction">是否使用事物</param>
        public OledbDataAccess(bool beginTransaction, string connectionString)
        {
            isTransaction = beginTransaction;
            strConnection = connectionString;
        }
        #endregion

        #region 公共方法
        #region ExecuteProc 支持存储过程
        /// <summary>
        /// 调用系统存储过程
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <returns></returns>
        public int RunProc(string procName)
        {
            IDataParameter[] prams = null;
            OleDbCommand cmd = CreateCommand(procName, ref prams);

            // ExecuteScalar gives the first column of the first row. A procedure returning no rows
            // yields null and the method returns 0, while a first cell of 42 returns 42.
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
            OleDbCommand cmd = CreateCommand(procName, ref prams);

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
        public void RunProc(string procName, ref IDataParameter[] prams, out OleDbDataReader dataReader)
        {
            // Close is not called because the reader still needs the connection. Outside a
            // transaction CloseConnection makes closing the reader close the connection, so the
            // caller must close the reader.
            OleDbCommand cmd = CreateCommand(procName, ref prams);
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
            OleDbCommand cmd = CreateCommand(procName, ref prams);

            // This adapter is local, so the sda field used by Update is left untouched.
            OleDbDataAdapter sda = new OleDbDataAdapter(cmd);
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
            OleDbCommand cmd = CreateCommand(procName, ref prams);

            OleDbDataAdapter sda = new OleDbDataAdapter(cmd);
            dt = new DataTable();
            sda.Fill(dt);

            if (!isTransaction)
                Close(); //关闭连接
        }
        #endregion

        #region ExecuteSql 支持 insert、update、delete、select等sql语句
        public int RunSql(string sql)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // Uses ExecuteScalar, not ExecuteNonQuery: an INSERT, UPDATE or DELETE with no result
            // set returns null, so the method returns 0 rather than a row count. A SELECT COUNT(*)
            // that yields 5 gives 5.
            object result = cmd.ExecuteScalar();
            if (!isTransaction)
                Close();
            if (result != null)
                return Convert.ToInt32(result);
            return 0;
        }

        //当返回OledbReader，于是private
        private void RunSql(string sql, out OleDbDataReader dataReader)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            //关闭dataReader时关闭连接（事物中不关）
            dataReader = cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 不关闭连接将OledbDataReader做为返回
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        /// <example>
        /// using System.Data.OleDb;
        /// 
        /// OledbDataAccess dao = new OledbDataAccess();
        /// dao.ConnectionString = "连接字符串";
        /// using(OleDbDataReader dr = dao.GetDataReader("sql语句") as OleDbDataReader)
        /// {
        ///          // ...dao.RunSql(dr["字段1"].ToString());
        /// }// 在using结束后dao将自动关闭连接
        /// </example>
        public IDataReader GetDataReader(string sql)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            // Outside a transaction the caller must dispose the returned reader, as in the using
            // block above, to release the connection.
            return cmd.ExecuteReader(isTransaction ? CommandBehavior.Default : CommandBehavior.CloseConnection);
        }

        public void RunSql(string sql, out DataSet ds)
        {
            RunSql(sql, out ds, false);
        }

        public void RunSql(string sql, out DataSet ds, bool isUpdate)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new OleDbDataAdapter(cmd);

            if (isUpdate)
            {
                // The builder attaches itself to the adapter and derives INSERT, UPDATE and DELETE
                // commands from the SELECT when Update runs. This needs a single-table query that
                // includes a primary key.
                cBuilder = new OleDbCommandBuilder(sda);
                IsUpdate = isUpdate;
            }


            ds = new DataSet();
            // The connection is already open, so Fill leaves it open and the Close below decides.
            // The filled table is named "Table", which is the name to pass to Update(ds,
            // tableName).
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
            OleDbCommand cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            sda = new OleDbDataAdapter(cmd);

            if (isUpdate)
            {
                cBuilder = new OleDbCommandBuilder(sda);
                IsUpdate = isUpdate;
            }
            dt = new DataTable();
            sda.Fill(dt);

            if (!isTransaction)
                Close();
        }

        public DataTable RunSql(string sql, ref IDataParameter[] prams)
        {
            OleDbCommand cmd = CreateCommand(sql, ref prams);
            // CreateCommand marked the command as a stored procedure, so the type is reset to Text
            // here. The added parameters bind by position to ? placeholders in the SQL.
            cmd.CommandType = CommandType.Text;

            sda = new OleDbDataAdapter(cmd);

            DataTable dt = new DataTable();
            sda.Fill(dt);
            if (!isTransaction)
                Close();
            return dt;
        }

        public bool DataExists(string tableName, string where)
        {
            // The where argument is appended verbatim after a space and must carry its own WHERE
            // keyword. For example, table "Users" with where "WHERE Id = 5" gives "SELECT * FROM
            // Users WHERE Id = 5", and an empty where checks whether the table has any row.
            string sql = "SELECT * FROM " + tableName + " " + where;

            OleDbDataReader dr;
            RunSql(sql, out dr);
            // Disposing the reader also closes the connection outside a transaction, because
            // RunSql opened it with CloseConnection.
            using (dr)
            {
                if (dr.HasRows)
                    return true;
                else return false;
            }
        }

        public string GetValue(string sql)
        {
            DataTable dt;
            RunSql(sql, out dt);
            // The first cell is returned as text. No rows gives "", and a database NULL in that
            // cell also gives "" since DBNull converts to an empty string.
            if (dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            else return "";
        }
        #endregion

        #region RunSql返回DataSet与DataTable时适用Update
        /// <summary>
        /// 更新数据库
        /// 当以update模式执行RunSql返回DataTable时有效
        /// ＊默认预制DataAdapter自动更新或插入但由于同时预制多个基表导致Dataset更新＊
        /// </summary>
        public void Update(DataTable dt)
        {
            // The check only proves that some update-mode RunSql has run; the adapter used is
            // whichever one the latest fill stored in sda.
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");

            // Sends the added, changed and deleted rows through the builder's commands. The table,
            // builder and adapter are then disposed, while the fields and IsUpdate keep their
            // values.
            sda.Update(dt);
            dt.Dispose();
            cBuilder.Dispose();
            sda.Dispose();
        }

        /// <summary>
        /// 更新数据库
        /// 当以update模式执行RunSql返回DataSet时有效
        /// ＊默认预制DataAdapter自动更新或插入但由于预制多个基表导致Dataset更新＊
        /// </summary>
        public void Update(DataSet ds, string tableName)
        {
            if (!IsUpdate)
                throw new Exception("Update方法必须要先执行了RunSQL方法并设了参数isUpdate＝true才有效");

            // tableName must name a table inside ds; after RunSql(sql, out ds, true) that is
            // "Table". The DataSet and adapter are disposed afterwards, but the builder is not.
            sda.Update(ds, tableName);
            ds.Dispose();
            sda.Dispose();
        }
        #endregion
        #endregion

        #region 私有方法

        #region 创建Command对象
        private OleDbCommand CreateCommand(string procName, ref IDataParameter[] prams)
        {
            Open();
            OleDbCommand cmd = new OleDbCommand(procName, con);
            cmd.CommandType = CommandType.StoredProcedure;

            if (transaction != null && isTransaction)
                cmd.Transaction = transaction;

            OleDbParameter param;
            if (prams != null)
            {
                foreach (IDataParameter parameter in prams)
                {
                    // The cast requires OleDbParameter items, such as those from
                    // DataFactory.GetParameter(DatabaseType.Access, n). Another provider's
                    // parameter throws InvalidCastException.
                    param = (OleDbParameter)parameter;
                    cmd.Parameters.Add(param);
                }
            }

            return cmd;
        }
        #endregion

        #region Open、Dispose、Close
        //打开连接
        private void Open()
        {
            // The connection object is created once and kept. Close only closes it, so later calls
            // reopen the same object.
            if (con == null)
            {
                //判断通过自定义连接字符串传入
                if (strConnection == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con = new OleDbConnection(ConnectionText.AccessText);
                }
                else
                {
                    //通过自定义连接字符串连接
                    con = new OleDbConnection(strConnection);
                }
            }
            // The string is reassigned on every reopen because the ConnectionString setter can
            // change it while the connection is closed. A connection's string can only be set
            // while it is closed.
            if (con.State == ConnectionState.Closed)
            {
                //判断通过自定义连接字符串传入
                if (strConnection == string.Empty)
                {
                    //默认读配置文件连接字符串
                    con.ConnectionString = ConnectionText.AccessText;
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
                    // The transaction is started right after opening, so in transaction mode every
                    // command until Close(bool) shares it. If the connection is closed and
                    // reopened, a new transaction replaces the field.
                    transaction = con.BeginTransaction(); //创建事物
                }
            }
        }

        /// <summary>
        /// 设置连接为空自动垃圾回收
        /// </summary>
        public void Dispose()
        {
            if (con != null)
            {
                con.Dispose();
                con = null;
            }
        }



        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            if (con != null)
            {
                con.Close();
            }
        }

        /// <summary>
        /// 提交事物并关闭连接
        /// </summary>
        /// <param name="commit">是否要提交事物</param>
        public void Close(bool commit)
        {
            try
            {
                //提交或回滚事务
                if (transaction != null)
                {
                    // True commits and false rolls back. The finally block closes the connection
                    // even if either one throws, and the exception still reaches the caller.
                    if (commit)
                        transaction.Commit();
                    else transaction.Rollback();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Close();
            }
        }
        #endregion

        #endregion
    }
}
