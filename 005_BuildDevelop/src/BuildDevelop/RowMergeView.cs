/*
 * DataGridView whose OnCellPainting draws two custom cases and leaves every other cell to default
 * painting. A header cell inside a span from AddSpanHeader gets the span title across its top half
 * and its own title below. A body cell in a column listed in MergeColumnNames looks merged with
 * neighbouring rows that have equal text. Each cell is still painted alone: the text is laid out
 * over the whole span or block but clipped to the current cell, so the slices line up into one
 * centred caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BuildDevelop
{
    /// <summary>
    /// 合并相同单元格并可合并表头的DataGridView
    /// </summary>
    public class RowMergeView : DataGridView
    {
        /// <summary>
        /// Matched against Column.Name, not against the header text.
        /// </summary>
        private List<string> mergeColumnNames = new List<string>();
        private Color mergeColumnHeaderBackColor = SystemColors.Control;
        //合并表头：起始列 -> (列数, 标题)
        private Dictionary<int, KeyValuePair<int, string>> spanHeaders = new Dictionary<int, KeyValuePair<int, string>>();

        /// <summary>
        /// 需要合并相同单元格的列名
        /// </summary>
        public List<string> MergeColumnNames
        {
            get { return mergeColumnNames; }
            set { mergeColumnNames = value; }
        }

        /// <summary>
        /// 合并表头的背景色
        /// </summary>
        public Color MergeColumnHeaderBackColor
        {
            get { return mergeColumnHeaderBackColor; }
            set { mergeColumnHeaderBackColor = value; }
        }

        /// <summary>
        /// 添加合并表头
        /// </summary>
        public void AddSpanHeader(int columnIndex, int columnCount, string text)
        {
            // A second span at the same start column replaces the first, and Invalidate repaints
            // the header with it.
            spanHeaders[columnIndex] = new KeyValuePair<int, string>(columnCount, text);
            Invalidate();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // ColumnIndex -1 is the row-header column, which includes the top-left corner cell.
            if (e.Handled || e.ColumnIndex < 0)
                return;
            // Header cells outside every span are not marked Handled, so they keep the default
            // look.
            if (e.RowIndex == -1)
                PaintSpanHeader(e);
            else if (mergeColumnNames != null && mergeColumnNames.Contains(Columns[e.ColumnIndex].Name))
                PaintMergeCell(e);
        }

        private string CellText(int row, int col)
        {
            // Null and DBNull both give an empty string, so empty cells merge with each other.
            return Convert.ToString(Rows[row].Cells[col].Value);
        }

        //上下相同的单元格画成一格，文字居中在整块中
        private void PaintMergeCell(DataGridViewCellPaintingEventArgs e)
        {
            string text = CellText(e.RowIndex, e.ColumnIndex);
            int top = e.CellBounds.Top, height = e.CellBounds.Height, row = e.RowIndex - 1;
            // Example: rows 2 to 4 share the text and are each 22 px high. Painting row 3 moves
            // top up by 22 and raises height to 44, then the downward walk adds 22 for 66, so the
            // caption centres on the middle of the three rows.
            for (; row >= 0 && CellText(row, e.ColumnIndex) == text; row--)
            {
                top -= Rows[row].Height;
                height += Rows[row].Height;
            }
            // Only the block's last row draws a bottom grid line, which hides the lines between
            // equal rows.
            bool last = true;
            for (row = e.RowIndex + 1; row < Rows.Count && CellText(row, e.ColumnIndex) == text; row++)
            {
                height += Rows[row].Height;
                last = false;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle r = e.CellBounds;
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            using (Brush fore = new SolidBrush(selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
            using (Pen grid = new Pen(GridColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.FillRectangle(back, r);
                e.Graphics.SetClip(r);
                e.Graphics.DrawString(text, e.CellStyle.Font, fore, new RectangleF(r.X, top, r.Width, height), sf);
                e.Graphics.ResetClip();
                e.Graphics.DrawLine(grid, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if (last)
                    e.Graphics.DrawLine(grid, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            e.Handled = true;
        }

        //表头上半部分画合并标题，下半部分画本列标题
        private void PaintSpanHeader(DataGridViewCellPaintingEventArgs e)
        {
            foreach (KeyValuePair<int, KeyValuePair<int, string>> span in spanHeaders)
            {
                int first = span.Key, count = span.Value.Key;
                if (e.ColumnIndex < first || e.ColumnIndex >= first + count)
                    continue;
                int left = e.CellBounds.Left, width = 0;
                // Hidden columns count as width 0. Example: a span starts at column 2 and covers 3
                // columns of widths 80, 60 and 100, and column 3 is painted at Left 300. Then left
                // becomes 220 and width 240, so the title centres over 220 to 460 and clipping
                // keeps 300 to 360. This assumes the span's columns sit side by side in display
                // order and all exist.
                for (int i = first; i < first + count; i++)
                {
                    int w = Columns[i].Visible ? Columns[i].Width : 0;
                    if (i < e.ColumnIndex)
                        left -= w;
                    width += w;
                }
                Rectangle r = e.CellBounds;
                int half = r.Height / 2;
                using (Brush back = new SolidBrush(mergeColumnHeaderBackColor))
                using (Brush fore = new SolidBrush(e.CellStyle.ForeColor))
                using (Pen grid = new Pen(GridColor))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.FillRectangle(back, r);
                    e.Graphics.SetClip(r);
                    e.Graphics.DrawString(span.Value.Value, e.CellStyle.Font, fore, new RectangleF(left, r.Top, width, half), sf);
                    e.Graphics.ResetClip();
                    e.Graphics.DrawString(Columns[e.ColumnIndex].HeaderText, e.CellStyle.Font, fore, new RectangleF(r.Left, r.Top + half, r.Width, r.Height - half), sf);
                    e.Graphics.DrawLine(grid, r.Left, r.Top + half, r.Right - 1, r.Top + half);
                    e.Graphics.DrawLine(grid, r.Right - 1, r.Top + half, r.Right - 1, r.Bottom - 1);
                    // The upper half gets a right edge only at the span's last column, so its
                    // title area reads as one cell.
                    if (e.ColumnIndex == first + count - 1)
                        e.Graphics.DrawLine(grid, r.Right - 1, r.Top, r.Right - 1, r.Top + half);
                    e.Graphics.DrawLine(grid, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
                e.Handled = true;
                // Only the first span found that contains the column is drawn.
                return;
            }
        }
    }
}
