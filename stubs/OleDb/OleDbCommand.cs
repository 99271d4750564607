// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): runs the program's Access SQL on SQLite.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbCommand
    {
        internal readonly SqliteCommand Sqlite = new SqliteCommand();
        private string commandText;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        /// <summary>
        /// This stub stores CommandType but never reads it, so every text runs as SQL.
        /// OleDbCommand, by contrast, treats the text as a table name under TableDirect and as a
        /// procedure under StoredProcedure.
        /// </summary>
        public CommandType CommandType { get; set; }

        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public string CommandText
        {
            get { return commandText; }
            set { commandText = value; Sqlite.CommandText = JetSql(value); }
        }

        public object ExecuteScalar()
        {
            try { return Prepare().ExecuteScalar(); }
            finally { Release(); }
        }

        public int ExecuteNonQuery()
        {
            try { return Prepare().ExecuteNonQuery(); }
            finally { Release(); }
        }

        //CloseConnection：关读取器时关的是这里的连接，它记着自己的状态（也可能与事务中的连接共用 SQLite 连接）
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Prepare().ExecuteReader(behavior & ~CommandBehavior.CloseConnection),
                (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        internal SqliteCommand Prepare()
        {
            Sqlite.Connection = Connection.Sqlite;
            Sqlite.Transaction = Transaction?.Sqlite;
            Sqlite.Parameters.Clear();
            foreach (OleDbParameter p in Parameters)
                Sqlite.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
            return Sqlite;
        }

        //用完即在本线程释放 SQLite 语句（换连接时 SqliteCommand 释放语句），不留给终结器线程：那里释放会使 Mono 偶尔崩溃
        internal void Release()
        {
            Sqlite.Connection = null;
        }

        //Access 写法 → SQLite：delete * from → delete from；字符串相连的 + → ||（引号内不动）
        private static string JetSql(string sql)
        {
            sql = Regex.Replace(sql, @"\bdelete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"('(?:[^']|'')*')|\+(?=\s*')", m => m.Groups[1].Success ? m.Value : "||");
        }
    }
}
