// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the .MDB named by Data Source is a SQLite file, opened through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal partial class OleDbConnection : IDisposable
    {
        //文件 → 正在事务中的连接：Jet 允许事务未提交时另一连接写同一文件，这里让后开的连接共用它
        private static readonly Dictionary<string, SqliteConnection> inTransaction = new Dictionary<string, SqliteConnection>();
        private string file;
        private bool own;
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            AccessFunctions.Register();
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            file = JetPath((string)builder["Data Source"]);
#if OLEDB_EXCEL
            if (OpenExcel()) return;
#endif
            own = !inTransaction.TryGetValue(file, out Sqlite);
            if (own)
            {
                Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
                Sqlite.Open();
            }
            State = ConnectionState.Open;
        }

        public OleDbTransaction BeginTransaction()
        {
            if (own) inTransaction[file] = Sqlite;
            return new OleDbTransaction(Sqlite.BeginTransaction(), this);
        }

        internal void EndTransaction()
        {
            if (own) inTransaction.Remove(file);
        }

        public void Close()
        {
            if (State == ConnectionState.Open && own)
            {
                EndTransaction();
                Sqlite?.Close();
            }
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }

        //Windows 路径 → 本机路径，文件名不分大小写（写 Model.mdb，读 Model.MDB）
        private static string JetPath(string source)
        {
            string path = Path.GetFullPath(source.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(path), name = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return path;
            return Directory.GetFiles(dir).Where(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => Path.GetFileName(f) != name).FirstOrDefault() ?? path;
        }
    }
}
