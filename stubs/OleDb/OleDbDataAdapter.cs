// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): fills and updates tables through SQLite's adapter.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter Sqlite = new SqliteDataAdapter();
        private readonly OleDbCommand select;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            select = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString)))
        {
        }

        public int Fill(DataSet dataSet)
        {
            return Run(() => Prepared().Fill(dataSet));
        }

        public int Fill(DataTable dataTable)
        {
            return Run(() => Prepared().Fill(dataTable));
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
#if OLEDB_EXCEL
            if (select.Connection.IsExcel) return Run(() => select.Connection.FillExcel(select.CommandText, dataSet, srcTable));
#endif
            return Run(() => Prepared().Fill(dataSet, srcTable));
        }

        public int Update(DataTable dataTable)
        {
            return Run(() => Prepared().Update(dataTable));
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return Run(() => Prepared().Update(dataSet, srcTable));
        }

        //同 Jet 的适配器：连接未打开时自己打开、用完关闭
        private int Run(Func<int> action)
        {
            bool closed = select.Connection.State == ConnectionState.Closed;
            if (closed) select.Connection.Open();
            try
            {
                return action();
            }
            finally
            {
                select.Release();
                if (closed) select.Connection.Close();
            }
        }

        private SqliteDataAdapter Prepared()
        {
            Sqlite.SelectCommand = select.Prepare();
            return Sqlite;
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }
}
