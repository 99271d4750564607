/*
 * Reads an Access file through Jet OLE DB into a DataTable. The constructor must run first,
 * because it sets the static path that every query uses, and the newest instance wins.
 */
using System.Data;
using System.Data.OleDb;

namespace UpdataBuildDevelop
{
    public class AccessData
    {
        private static string _dbPath;

        public AccessData(string dbPath)
        {
            _dbPath = dbPath;
        }

        public static DataTable ExecuteDataTable(string sql)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(sql, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _dbPath).Fill(dt);
            return dt;
        }
    }
}
