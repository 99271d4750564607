// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): a command parameter, handed on to SQLite.
namespace System.Data.OleDb
{
    internal class OleDbParameter : IDataParameter
    {
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get; set; }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
    }
}
