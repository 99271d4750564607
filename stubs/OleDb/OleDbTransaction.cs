// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a transaction of the SQLite connection.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Not IDisposable, unlike OleDbTransaction.
    /// </summary>
    internal class OleDbTransaction
    {
        internal readonly SqliteTransaction Sqlite;
        private readonly OleDbConnection connection;

        internal OleDbTransaction(SqliteTransaction transaction, OleDbConnection connection)
        {
            Sqlite = transaction;
            this.connection = connection;
        }

        public void Commit()
        {
            Sqlite.Commit();
            connection.EndTransaction();
        }

        public void Rollback()
        {
            Sqlite.Rollback();
            connection.EndTransaction();
        }
    }
}
