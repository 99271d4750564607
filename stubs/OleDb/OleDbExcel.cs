#if OLEDB_EXCEL
// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0) with "Excel 8.0;HDR=YES;IMEX=1": a user's .xls read through NPOI (HSSF).
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    internal partial class OleDbConnection
    {
        private HSSFWorkbook workbook;

        internal bool IsExcel => ConnectionString.IndexOf("Excel 8.0", StringComparison.OrdinalIgnoreCase) >= 0;

        private bool OpenExcel()
        {
            if (!IsExcel) return false;
            using (FileStream stream = File.OpenRead(file)) workbook = new HSSFWorkbook(stream);
            State = ConnectionState.Open;
            return true;
        }

        //工作表按名称排序，第 3 列 TABLE_NAME 为“表名$”
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable dt = new DataTable();
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                dt.Columns.Add(column);
            foreach (string name in Enumerable.Range(0, workbook.NumberOfSheets).Select(i => workbook.GetSheetName(i)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
                dt.Rows.Add(null, null, name + "$", "TABLE");
            return dt;
        }

        //select * from [表名$]：首行为列名（HDR=YES），每格取文本（IMEX=1）
        internal int FillExcel(string sql, DataSet dataSet, string srcTable)
        {
            ISheet sheet = workbook.GetSheet(Regex.Match(sql, @"\[(.+)\$\]").Groups[1].Value);
            IRow[] rows = Enumerable.Range(sheet.FirstRowNum, sheet.LastRowNum - sheet.FirstRowNum + 1).Select(sheet.GetRow).ToArray();
            int count = rows.Max(r => r == null ? 0 : (int)r.LastCellNum);
            DataTable dt = dataSet.Tables.Add(srcTable);
            for (int j = 0; j < count; j++)
            {
                string name = Text(rows[0]?.GetCell(j)) as string;
                dt.Columns.Add(string.IsNullOrEmpty(name) || dt.Columns.Contains(name) ? "F" + (j + 1) : name);
            }
            foreach (IRow row in rows.Skip(1))
                dt.Rows.Add(Enumerable.Range(0, count).Select(j => Text(row?.GetCell(j))).ToArray());
            return dt.Rows.Count;
        }

        private static object Text(ICell cell)
        {
            CellType type = cell == null ? CellType.Blank : cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            if (type == CellType.Blank) return DBNull.Value;
            if (type == CellType.Numeric) return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
            return type == CellType.String ? cell.StringCellValue : cell.ToString();
        }
    }
}
#endif
