// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): builds the adapter's insert/update/delete on SQLite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbCommandBuilder : IDisposable
    {
        private readonly SqliteCommandBuilder builder;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            //只按主键定位行（Jet 的日期、单精度值在 SQLite 里不一定原样读回）
            builder = new SqliteCommandBuilder(adapter.Sqlite) { ConflictOption = ConflictOption.OverwriteChanges };
        }

        public void Dispose()
        {
            builder.Dispose();
        }
    }
}
