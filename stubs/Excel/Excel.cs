// Stands in for the Excel interop (Microsoft.Office.Interop.Excel): the members ExportExclService calls,
// writing a BIFF8 .xls workbook through NPOI instead of driving a running Excel.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps one sheet per workbook and records formats per cell, turning them into shared NPOI
    /// styles only in SaveCopyAs, whereas Excel applies formats as soon as they are set.
    /// </summary>
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum Constants { xlCenter = -4108, xlLeft = -4131 }

    public interface _Application { int Hwnd { get; } }

    public interface Application : _Application
    {
        Workbooks Workbooks { get; }
        Range Cells { get; }
        Range ActiveCell { get; }
        bool DisplayAlerts { get; set; }
    }

    public class ApplicationClass : Application
    {
        Workbooks books = new Workbooks();
        /// <summary>
        /// Always 0 here, whereas Excel returns its window handle.
        /// </summary>
        public int Hwnd { get { return 0; } }
        public Workbooks Workbooks { get { return books; } }
        public Range Cells { get { return new Range(books.Active.Sheet, 1, 1, -1, -1); } }
        public Range ActiveCell { get { return new Range(books.Active.Sheet, 1, 1, 1, 1); } }
        public bool DisplayAlerts { get; set; }
    }

    public class Workbooks
    {
        internal Workbook Active;
        public Workbook Add(object Template) { return Active = new Workbook(); }
    }

    public class Workbook
    {
        internal HSSFWorkbook Book = new HSSFWorkbook();
        internal Worksheet Sheet;
        internal Workbook() { Sheet = new Worksheet(this, Book.CreateSheet("Sheet1")); }
        public Sheets Worksheets { get { return new Sheets(this); } }
        public bool Saved { get; set; }

        public void SaveCopyAs(object Filename)
        {
            Sheet.ApplyFormats();
            using (FileStream fs = new FileStream(Filename.ToString(), FileMode.Create)) Book.Write(fs);
        }
    }

    public class Sheets
    {
        Workbook book;
        internal Sheets(Workbook b) { book = b; }
        /// <summary>
        /// Any index gives the one sheet, unlike Excel, which fails for an index past the last
        /// sheet.
        /// </summary>
        public object this[object Index] { get { return book.Sheet; } }
    }

    public class Worksheet
    {
        internal class Format { public HorizontalAlignment Align; public bool Border, Bold; public double Size; }
        internal Workbook Book;
        internal ISheet Sheet;
        internal int MaxRow = 1, MaxCol = 1;
        internal bool AutoFit;
        internal Dictionary<long, Format> Formats = new Dictionary<long, Format>();

        internal Worksheet(Workbook b, ISheet s) { Book = b; Sheet = s; }

        public string Name { set { Book.Book.SetSheetName(Book.Book.GetSheetIndex(Sheet), value); } }

        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = ToRange(Cell1), b = ToRange(Cell2);
            return new Range(this, a.R1, a.C1, b.R2, b.C2);
        }

        Range ToRange(object cell)
        {
            if (cell is Range) return (Range)cell;
            CellReference r = new CellReference(cell.ToString());
            return new Range(this, r.Row + 1, r.Col + 1, r.Row + 1, r.Col + 1);
        }

        internal Format FormatOf(int r, int c)
        {
            Format f;
            long key = ((long)r << 16) | (uint)c;
            if (!Formats.TryGetValue(key, out f)) Formats[key] = f = new Format { Align = HorizontalAlignment.General, Size = 10 };
            return f;
        }

        internal ICell CellAt(int r, int c)
        {
            IRow row = Sheet.GetRow(r - 1) ?? Sheet.CreateRow(r - 1);
            return row.GetCell(c - 1) ?? row.CreateCell(c - 1);
        }

        internal void ApplyFormats()
        {
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (KeyValuePair<long, Format> kv in Formats)
            {
                Format f = kv.Value;
                string key = f.Align + "|" + f.Border + "|" + f.Bold + "|" + f.Size;
                ICellStyle st;
                if (!styles.TryGetValue(key, out st))
                {
                    styles[key] = st = Book.Book.CreateCellStyle();
                    st.Alignment = f.Align;
                    st.VerticalAlignment = VerticalAlignment.Center;
                    if (f.Border) st.BorderTop = st.BorderBottom = st.BorderLeft = st.BorderRight = BorderStyle.Thin;
                    IFont font = Book.Book.CreateFont();
                    font.IsBold = f.Bold;
                    font.FontHeightInPoints = f.Size;
                    st.SetFont(font);
                }
                CellAt((int)(kv.Key >> 16), (int)(kv.Key & 0xFFFF)).CellStyle = st;
            }
            if (AutoFit) for (int c = 0; c < MaxCol; c++) Sheet.AutoSizeColumn(c);
        }
    }

    public class Range
    {
        internal Worksheet Ws;
        internal int R1, C1, R2, C2;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            Ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2;
            if (r2 > 0) { Ws.MaxRow = Math.Max(Ws.MaxRow, r2); Ws.MaxCol = Math.Max(Ws.MaxCol, c2); }
        }

        int Bottom { get { return R2 < 0 ? Ws.MaxRow : R2; } }
        int Right { get { return C2 < 0 ? Ws.MaxCol : C2; } }

        internal void Each(Action<int, int> act)
        {
            int r2 = Bottom, c2 = Right;
            for (int r = R1; r <= r2; r++)
                for (int c = C1; c <= c2; c++) act(r, c);
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = R1 + Convert.ToInt32(RowIndex) - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Ws, r, c, r, c);
            }
        }

        public object MergeCells { set { if (Convert.ToBoolean(value)) Merge(false); } }

        public void Merge(object Across)
        {
            if (Convert.ToBoolean(Across)) { for (int r = R1; r <= Bottom; r++) MergeArea(r, r); }
            else MergeArea(R1, Bottom);
        }

        void MergeArea(int r1, int r2)
        {
            if (r1 == r2 && C1 == Right) return;
            CellRangeAddress area = new CellRangeAddress(r1 - 1, r2 - 1, C1 - 1, Right - 1);
            for (int i = Ws.Sheet.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress old = Ws.Sheet.GetMergedRegion(i);
                if (!old.Intersects(area)) continue;
                area = new CellRangeAddress(Math.Min(old.FirstRow, area.FirstRow), Math.Max(old.LastRow, area.LastRow),
                    Math.Min(old.FirstColumn, area.FirstColumn), Math.Max(old.LastColumn, area.LastColumn));
                Ws.Sheet.RemoveMergedRegion(i);
            }
            Ws.Sheet.AddMergedRegion(area);
        }

        public object HorizontalAlignment
        {
            set
            {
                // Every value other than xlCenter left-aligns, unlike Excel, which honours each
                // alignment constant.
                NPOI.SS.UserModel.HorizontalAlignment a = (Constants)value == Constants.xlCenter ? NPOI.SS.UserModel.HorizontalAlignment.Center : NPOI.SS.UserModel.HorizontalAlignment.Left;
                Each((r, c) => Ws.FormatOf(r, c).Align = a);
            }
        }

        public object Value2
        {
            set
            {
                object[,] arr = value as object[,];
                Each((r, c) =>
                {
                    object v = value;
                    if (arr != null)
                    {
                        if (r - R1 >= arr.GetLength(0) || c - C1 >= arr.GetLength(1)) return;
                        v = arr[r - R1, c - C1];
                    }
                    // Every value is stored as text, unlike Excel, which keeps numbers as numbers.
                    if (v != null) Ws.CellAt(r, c).SetCellValue(v.ToString());
                });
            }
        }

        /// <summary>
        /// The formula is stored as plain text and never evaluated, unlike Excel.
        /// </summary>
        public object FormulaR1C1 { set { Value2 = value; } }

        public Borders Borders { get { return new Borders(this); } }

        public Font Font { get { return new Font(this); } }

        public Range EntireColumn { get { return new Range(Ws, 1, C1, -1, C2); } }

        /// <summary>
        /// Autosizes every used column at save, unlike Excel, which sizes only this range's columns
        /// at once.
        /// </summary>
        public object AutoFit() { Ws.AutoFit = true; return true; }
    }

    public class Borders
    {
        Range range;
        internal Borders(Range r) { range = r; }
        public object LineStyle { set { bool on = Convert.ToInt32(value) == 1; range.Each((r, c) => range.Ws.FormatOf(r, c).Border = on); } }
    }

    public class Font
    {
        Range range;
        internal Font(Range r) { range = r; }
        public object Size { set { double s = Convert.ToDouble(value); range.Each((r, c) => range.Ws.FormatOf(r, c).Size = s); } }
        public object Bold { set { bool b = Convert.ToBoolean(value); range.Each((r, c) => range.Ws.FormatOf(r, c).Bold = b); } }
    }
}
