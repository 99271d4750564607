// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the Access functions CInt, Mid and Len as SQLite functions.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessFunctions
    {
        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(CInt));
            SqliteFunction.RegisterFunction(typeof(Mid));
            SqliteFunction.RegisterFunction(typeof(Len));
        }

        [SqliteFunction(Name = "CInt", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class CInt : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Convert.ToInt32(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "Mid", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class Mid : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull) return DBNull.Value;
                string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int start = Math.Min(Convert.ToInt32(args[1]) - 1, s.Length);
                return args.Length > 2 ? s.Substring(start, Math.Min(Convert.ToInt32(args[2]), s.Length - start)) : s.Substring(start);
            }
        }

        [SqliteFunction(Name = "Len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is DBNull ? (object)DBNull.Value : Convert.ToString(args[0], CultureInfo.InvariantCulture).Length;
            }
        }
    }
}
