/*
 * Shows and edits one project's land-use adjustment table in a merging grid, with before-and-after
 * areas listed under a three-level land classification. Inital loads the project's saved rows from
 * landAdjust, or a template table when it has none. It then inserts computed subtotal rows for
 * each second-level group, a total row for each first-level group and a grand total row, and
 * records where those rows sit in margNum. Edits to the two area columns are checked as ASCII
 * numbers, the change column and the sums are then recomputed in the bound table, and SaveData
 * writes the rows back and calls Inital again. nextrow and nextcol carry state from one
 * CellFormatting call to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using BuildLandBusiness.LAND_DEVEL;

namespace BuildDevelop
{
    public partial class Land_Adjuest : BaseForm
    {
        /// <summary>
        /// Set by CellFormatting when a Second_Type cell matches the one below it, so that the next
        /// formatting call for that row also paints its cell white; cleared once used.
        /// </summary>
        private int? nextrow = null;    //下一行
        /// <summary>
        /// Set when a row's Frist_Type equals its Second_Type, so the Second_Type cell of that row
        /// is also painted white; cleared once used.
        /// </summary>
        private int? nextcol = null;    // 下一列
        /// <summary>
        /// Data access object for this form: it loads the template and the project rows, lists
        /// second- and third-level groups, and saves with Update.
        /// </summary>
        landAdjust landadjust = new landAdjust();
        /// <summary>
        /// Accepts an optional minus sign, one or more digits, then an optional dot and digits:
        /// "-12.5" and "12." match, ".5" and "1e3" do not. In .NET, \d also matches non-ASCII
        /// digits, which is why callers pair it with IsDBC.
        /// </summary>
        Regex reg1 = new Regex(@"^[-]?\d+[.]?\d*$");
        /// <summary>
        /// Project key used for every landAdjust query and written into Pro_Id on save; stays null
        /// when the parameterless constructor is used.
        /// </summary>
        string PID = null;  //项目ID
        /// <summary>
        /// Template table, bound to the grid only when the project has no saved rows; CellParsing
        /// then writes edits and sums into it.
        /// </summary>
        DataTable dtModle = null;   //拿数据模板表
        /// <summary>
        /// Project rows plus the inserted sum rows; bound to the grid whenever the project already
        /// has data.
        /// </summary>
        DataTable dtData = null;    //拿数据表
        /// <summary>
        /// Row indices of the inserted subtotal and first-level total rows, in insertion order,
        /// valid only for the table built by the latest Inital call.
        /// </summary>
        List<int> margNum = new List<int>();    //存放合计和小计的数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Land_Adjuest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ID"></param>
        public Land_Adjuest(string ID)
        {
            // PID must be set before Inital runs, because both landAdjust queries that Inital
            // makes are keyed on it.
            PID = ID;
            InitializeComponent();
            Inital();
        }

        /// <summary>
        /// 加载加调整页面时执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Land_Adjuest_Load(object sender, EventArgs e)
        {
            // Inital also runs from the ID constructor, so it runs a second time here; it clears
            // margNum and the merge columns first, so those lists are not built up twice.
            Inital();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Inital()
        {
            try
            {
                // Without this the grid would add a column for every table field, next to the
                // designer columns that are already bound through DataPropertyName.
                dgvAdjuest.AutoGenerateColumns = false; //防止自动生成列
                margNum.Clear();
                dgvAdjuest.MergeColumnNames.Clear();
                for (int i = 0; i < dgvAdjuest.Columns.Count; i++)
                {
                    // Grid row indices are used directly as DataTable row positions here, in
                    // CellParsing and in margNum; sorting would break that match.
                    dgvAdjuest.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;    //禁止DataGridView排序
                }

                // Both tables are fetched again on every call, so rows inserted by an earlier run
                // are thrown away rather than inserted twice.
                dtModle = landadjust.GetData(); //获取数据模板表
                dtData = landadjust.GetData(PID);   //获取数据表

                // Saved project rows take priority; the else branch builds the same layout from
                // the template.
                if (dtData.Rows.Count > 0)
                {
                    int nextNum = 0;
                    DataView dview = dtData.DefaultView;
                    // Distinct first-level values in the order they first appear; the position
                    // maths below assumes the rows are already grouped in that order.
                    DataTable dtFrist = dview.ToTable(true, "Frist_Type");
                    for (int i = 0; i < dtFrist.Rows.Count; i++)//获取该项目一级
                    {
                        DataTable dtSecond = landadjust.SelSecond(PID, dtFrist.Rows[i]["Frist_Type"].ToString());
                        DataView dvSecond = dtSecond.DefaultView;
                        DataTable dtSeconds = dvSecond.ToTable(true, "Second_Type");

                        //循环二级
                        for (int j = 0; j < dtSeconds.Rows.Count; j++)
                        {
                            //计算插入小计的位置
                            DataTable dtThree = landadjust.SelThird(PID, dtSeconds.Rows[j]["Second_Type"].ToString());
                            // nextNum is the index at which each subtotal is inserted. The first
                            // group's subtotal goes right after its detail rows: with 3 rows at
                            // 0..2 it lands at index 3.
                            if (nextNum == 0)
                            {
                                nextNum = dtThree.Rows.Count;
                            }
                            else
                            {
                                // This is nextNum + rows + 1. With the previous subtotal at 3 and
                                // 2 new detail rows at 4..5, the new subtotal goes at 3 - 1 + 2 +
                                // 1 + 1 = 6. After a first-level total at 7, a group of 4 rows
                                // goes to 8..11 and its subtotal to 12.
                                nextNum = nextNum - 1 + dtThree.Rows.Count + 1 + 1;
                            }

                            //插入小计
                            DataRow dr = dtData.NewRow();
                            dr["Frist_Type"] = dtFrist.Rows[i]["Frist_Type"];
                            dr["Second_Type"] = dtSeconds.Rows[j]["Second_Type"];
                            dr["Third_Type"] = "小计";

                            // Summed before the subtotal row is inserted, so the sum covers only
                            // detail rows. Compute returns DBNull when no row has a value, and
                            // that case leaves the cell empty.
                            object OnTop = dtData.Compute("Sum(Adjust_Top)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                            if (OnTop != DBNull.Value)
                            {
                                // Every sum is rounded to 4 decimal places.
                                dr["Adjust_Top"] = Math.Round(Convert.ToDouble(OnTop), 4);
                            }
                            object OnLast = dtData.Compute("Sum(Adjust_Last)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                            if (OnLast != DBNull.Value)
                            {
                                dr["Adjust_Last"] = Math.Round(Convert.ToDouble(OnLast), 4);
                            }

                            // The same indices are later made read-only and drawn without the
                            // usual borders in CellPainting.
                            margNum.Add(nextNum);   //记录小计的行数，便于之后合并单元格
                            dtData.Rows.InsertAt(dr, nextNum);  //插入小计
                        }
                        //插入合计
                        DataRow drS = dtData.NewRow();
                        drS["Frist_Type"] = dtFrist.Rows[i]["Frist_Type"];
                        drS["Second_Type"] = "合计";
                        drS["Third_Type"] = "合计";

                        // Sums only the subtotal rows just inserted for this first-level group, so
                        // each detail row is counted once.
                        object Out1 = dtData.Compute("Sum(Adjust_Top)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                        if (Out1 != DBNull.Value)
                        {
                            drS["Adjust_Top"] = Math.Round(Convert.ToDouble(Out1), 4);
                        }
                        object Out2 = dtData.Compute("Sum(Adjust_Last)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                        if (Out2 != DBNull.Value)
                        {
                            drS["Adjust_Last"] = Math.Round(Convert.ToDouble(Out2), 4);
                        }

                        // The total row goes right after the last subtotal of the group, and
                        // nextNum moves to it, so the next group's formula counts from there.
                        dtData.Rows.InsertAt(drS, ++nextNum);   //插入合计
                        margNum.Add(nextNum);   //记录合计的行数，便于之后合并单元格
                    }

                    //插入总计
                    DataRow drT = dtData.NewRow();
                    drT["Frist_Type"] = "总计";
                    drT["Second_Type"] = "总计";
                    drT["Third_Type"] = "总计";

                    // Only first-level total rows have "合计" in both the Second_Type and Third_Type
                    // columns, so this adds each group once.
                    object Last1 = dtData.Compute("Sum(Adjust_Top)", "Third_Type ='合计' and Second_Type='合计' ");
                    if (Last1 != DBNull.Value)
                    {
                        drT["Adjust_Top"] = Math.Round(Convert.ToDouble(Last1), 4);
                    }
                    object Last2 = dtData.Compute("Sum(Adjust_Last)", "Third_Type ='合计' and Second_Type='合计' ");
                    if (Last2 != DBNull.Value)
                    {
                        drT["Adjust_Last"] = Math.Round(Convert.ToDouble(Last2), 4);
                    }

                    // Added last, so the grand total is always the final row; CellParsing and
                    // CellPainting rely on that.
                    dtData.Rows.Add(drT);   //插入总计
                    dgvAdjuest.DataSource = dtData; //放置到DataGridView里
                }
                else
                {
                    // Same layout as the branch above, but built from the template table and the
                    // template group lookups, which take no project key.
                    int nextNum = 0;
                    DataView dview = dtModle.DefaultView;
                    DataTable dtFrist = dview.ToTable(true, "Frist_Type");
                    for (int i = 0; i < dtFrist.Rows.Count; i++)//获取该项目一级
                    {
                        DataTable dtSecond = landadjust.SelSecondModle(dtFrist.Rows[i]["Frist_Type"].ToString());
                        DataView dvSecond = dtSecond.DefaultView;
                        DataTable dtSeconds = dvSecond.ToTable(true, "Second_Type");

                        //循环二级
                        for (int j = 0; j < dtSeconds.Rows.Count; j++)
                        {
                            //循环三级
                            DataTable dtThree = landadjust.SelThirdModle(dtSeconds.Rows[j]["Second_Type"].ToString());
                            if (nextNum == 0)
                            {
                                nextNum = dtThree.Rows.Count;
                            }
                            else
                            {
                                nextNum = nextNum - 1 + dtThree.Rows.Count + 1 + 1;
                            }

                            //插入小计
                            DataRow dr = dtModle.NewRow();
                            dr["Frist_Type"] = dtFrist.Rows[i]["Frist_Type"];
                            dr["Second_Type"] = dtSeconds.Rows[j]["Second_Type"];
                            dr["Third_Type"] = "小计";

                            object OnTop = dtModle.Compute("Sum(Adjust_Top)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                            if (OnTop != DBNull.Value)
                            {
                                dr["Adjust_Top"] = Math.Round(Convert.ToDouble(OnTop), 4);
                            }
                            object OnLast = dtModle.Compute("Sum(Adjust_Last)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                            if (OnLast != DBNull.Value)
                            {
                                dr["Adjust_Last"] = Math.Round(Convert.ToDouble(OnLast), 4);
                            }

                            margNum.Add(nextNum);
                            // The subtotal index is recorded before insertion, the same as in the
                            // saved-data branch.
                            dtModle.Rows.InsertAt(dr, nextNum);
                        }
                        //插入合计
                        DataRow drS = dtModle.NewRow();
                        drS["Frist_Type"] = dtFrist.Rows[i]["Frist_Type"];
                        drS["Second_Type"] = "合计";
                        drS["Third_Type"] = "合计";

                        object Out1 = dtModle.Compute("Sum(Adjust_Top)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                        if (Out1 != DBNull.Value)
                        {
                            drS["Adjust_Top"] = Math.Round(Convert.ToDouble(Out1), 4);
                        }
                        object Out2 = dtModle.Compute("Sum(Adjust_Last)", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                        if (Out2 != DBNull.Value)
                        {
                            drS["Adjust_Last"] = Math.Round(Convert.ToDouble(Out2), 4);
                        }

                        dtModle.Rows.InsertAt(drS, ++nextNum);
                        margNum.Add(nextNum);
                    }

                    //插入总计
                    DataRow drT = dtModle.NewRow();
                    drT["Frist_Type"] = "总计";
                    drT["Second_Type"] = "总计";
                    drT["Third_Type"] = "总计";

                    object Last1 = dtModle.Compute("Sum(Adjust_Top)", "Third_Type ='合计' and Second_Type='合计' ");
                    if (Last1 != DBNull.Value)
                    {
                        drT["Adjust_Top"] = Math.Round(Convert.ToDouble(Last1), 4);
                    }
                    object Last2 = dtModle.Compute("Sum(Adjust_Last)", "Third_Type ='合计' and Second_Type='合计' ");
                    if (Last2 != DBNull.Value)
                    {
                        drT["Adjust_Last"] = Math.Round(Convert.ToDouble(Last2), 4);
                    }

                    dtModle.Rows.Add(drT);
                    // From here on, the grid is bound to dtModle, and CellParsing writes into it
                    // because dtData has no rows.
                    dgvAdjuest.DataSource = dtModle;
                }
                // Fixed at 40 pixels, giving room for the span headers added below.
                dgvAdjuest.ColumnHeadersHeight = 40;
                dgvAdjuest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

                // RowMergeView merges runs of equal values in these three columns.
                dgvAdjuest.MergeColumnNames.Add("Frist_Type");    //添加需要合并的列
                dgvAdjuest.MergeColumnNames.Add("Second_Type");  //添加合并的第二列
                dgvAdjuest.MergeColumnNames.Add("Third_Type");    //添加需要合并的列
                // Column 1 is Frist_Type, so the heading spans the three classification columns;
                // the next span covers Adjust_Top and Adjust_Last, at indices 4 and 5.
                dgvAdjuest.AddSpanHeader(1, 3, "土地分类"); //用于合并表头
                dgvAdjuest.AddSpanHeader(4, 2, "幅员面积"); //用于合并表头

                // The grand total row is computed, so it cannot be edited; AllowUserToAddRows is
                // off, so the last row is that total row.
                dgvAdjuest.Rows[dgvAdjuest.Rows.Count - 1].ReadOnly = true;
                dgvAdjuest.Columns["Frist_Type"].ReadOnly = true;
                dgvAdjuest.Columns["Second_Type"].ReadOnly = true;
                // The designer names this column "Third_Type", although its field is Third_type,
                // so the lookup by name finds it.
                dgvAdjuest.Columns["Third_Type"].ReadOnly = true;

                // Subtotal and total rows are computed, so they are locked as well; only the area
                // cells of detail rows stay editable.
                for (int i = 0; i < margNum.Count; i++)
                {
                    dgvAdjuest.Rows[margNum[i]].ReadOnly = true;
                }

                // Centres the title across the form's current width.
                lblTitle.Left = ((this.Width - lblTitle.Width) / 2);
                // Set false after each load, since rebuilding the sums counts as a fresh load and
                // not as an edit.
                IsChangeData = false;   //表示刚加载完的数据没变化
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 重画表格，达到合并单元格的效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAdjuest_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs for every cell paint, and changes the drawing only for Second_Type cells in the
            // recorded sum rows.
            for (int i = 0; i < margNum.Count; i++)
            {
                if (e.RowIndex == margNum[i])
                {
                    if ((this.dgvAdjuest.Columns["Second_Type"].Index == e.ColumnIndex && e.RowIndex >= 0))
                    {
                        using (Brush gridBrush = new SolidBrush(this.dgvAdjuest.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            using (Pen gridLinePen = new Pen(gridBrush))
                            {
                                // Clears the cell to its back colour; no text is painted for a
                                // non-null value, so the default label is not shown.
                                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                                // A right border is drawn only when the value differs from the
                                // Third_Type cell. A first-level total has "合计" in both, so the
                                // two cells read as one span.
                                if (e.Value.ToString() != this.dgvAdjuest.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                                {

                                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                    if (e.Value == null)
                                    {

                                        e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Crimson, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);

                                    }
                                }
                                // The bottom border is always drawn, so the sum row stays apart
                                // from the row below it.
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                // Handled stops the grid's default painting, which would redraw
                                // the text and all four borders.
                                e.Handled = true;
                            }
                        }
                    }
                }
            }

            // The grand total row has "总计" in all three classification columns. Neither of its
            // first two cells gets a right border, so all three look merged.
            if (e.RowIndex == this.dgvAdjuest.Rows.Count - 1)
            {
                for (int i = 0; i < margNum.Count; i++)
                {
                    if ((this.dgvAdjuest.Columns["Frist_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
                        || this.dgvAdjuest.Columns["Second_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
                    {
                        using (Brush gridBrush = new SolidBrush(this.dgvAdjuest.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            using (Pen gridLinePen = new Pen(gridBrush))
                            {
                                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                                if (e.Value.ToString() != this.dgvAdjuest.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                                {

                                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                    if (e.Value == null)
                                    {

                                        e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Crimson, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);

                                    }
                                }
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 为需要合并的行赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAdjuest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // White backgrounds are set on cells that will look merged, matching how CellPainting
            // fills them.
            if (this.dgvAdjuest.Columns["Second_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                // Uses the flag left by the Frist_Type check on this same row, then clears it.
                if (nextcol == e.ColumnIndex && nextcol != null)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = null;
                }
                //归零
                if (nextrow == e.RowIndex && nextrow != null)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextrow = null;
                }

                // The last row has no row below it to compare with.
                if (e.RowIndex != this.dgvAdjuest.RowCount - 1)
                {
                    // When two consecutive rows share a Second_Type value, both cells are painted
                    // white: this one now, and the next one through nextrow.
                    if (e.Value.ToString() == this.dgvAdjuest.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                    {
                        e.CellStyle.BackColor = Color.White;    //填充为白色
                        nextrow = e.RowIndex + 1;   //赋值
                    }
                }
            }
            // This is true for sum rows whose first two columns hold the same label, such as the
            // grand total's "总计".
            if (this.dgvAdjuest.Columns["Frist_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (e.Value.ToString() == this.dgvAdjuest.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                {
                    e.CellStyle.BackColor = Color.White;    //填充为白色
                    nextcol = e.ColumnIndex + 1;//赋值
                }
            }
        }

        /// <summary>
        /// 保存数据方法
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // The cell being edited may not have been committed yet, so it is checked here before
            // EndEdit stores it; no other cell is checked again.
            string Name = dgvAdjuest.Columns[dgvAdjuest.CurrentCell.ColumnIndex].Name.ToUpper();
            if (Name == "ADJUST_TOP" || Name == "ADJUST_LAST")
            {
                // EditedFormattedValue returns the text still being typed, not the committed
                // value.
                string Value = dgvAdjuest.Rows[dgvAdjuest.CurrentCell.RowIndex].Cells[dgvAdjuest.CurrentCell.ColumnIndex].EditedFormattedValue.ToString();
                if (!string.IsNullOrEmpty(Value))
                {
                    // Rejects input that is not a plain number or that has non-ASCII characters,
                    // such as full-width digits that \d accepts.
                    if (!reg1.IsMatch(Value) || !IsDBC(Value))
                    {
                        MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dgvAdjuest.CancelEdit();
                        return false;
                    }
                }
            }

            try
            {
                // Commits the current edit, which fires CellParsing and updates the sums before
                // the rows are read.
                dgvAdjuest.EndEdit(); //结束编辑状态
                // This local table shadows the field and is refetched, so it holds only the saved
                // project rows, without the inserted sum rows.
                DataTable dtData = landadjust.GetData(PID); //获取该项目存在的调整数据
                if (dtData.Rows.Count > 0)
                {
                    int row = 0;
                    // The last grid row, the grand total, is skipped.
                    for (int i = 0; i < dgvAdjuest.Rows.Count - 1; i++)//调整数据更新
                    {
                        // Rows that Inital inserted never get an ID, so an empty ID skips them;
                        // row counts only the real rows. With saved rows at grid 0..2 and a
                        // subtotal at 3, grid row 4 maps to table row 3.
                        if (!string.IsNullOrEmpty(dgvAdjuest.Rows[i].Cells["ID"].Value.ToString()))
                        {
                            for (int j = 0; j < dgvAdjuest.ColumnCount; j++)
                            {
                                string name = dgvAdjuest.Columns[j].Name;    //获取列名
                                if (name == "Pro_Id")    //判断是是否为项目ID
                                {
                                    dtData.Rows[row][name] = PID;   //将列首行的单元格赋值
                                }
                                else if (name == "ID")
                                {
                                    dtData.Rows[row]["ID"] = dgvAdjuest.Rows[i].Cells["ID"].Value;  //将列首行的单元格赋值
                                }

                                if (dtData.Columns.Contains(name))  //判断列名是否在数据中存在
                                {
                                    // Copies every grid column that has a matching table column by
                                    // name; this assumes the saved rows come back in the same
                                    // order as they were shown.
                                    dtData.Rows[row][name] = dgvAdjuest.Rows[i].Cells[name].Value;  //将列首行的单元格赋值   
                                }
                            }
                            row++;
                        }
                    }
                    // Only used once all the copying above has finished; the field dtData is left
                    // alone.
                    landadjust.Update(dtData);  //这里为调整数据更新保存
                }
                else
                {
                    // When nothing is saved yet, the rows in the grid come from the template.
                    for (int i = 0; i < dgvAdjuest.Rows.Count - 1; i++)//调整数据更新
                    {
                        if (!string.IsNullOrEmpty(dgvAdjuest.Rows[i].Cells["ID"].Value.ToString()))
                        {
                            // Builds a new row on the empty table returned for the project, so the
                            // row has the table's columns.
                            DataRow dr = dtData.NewRow();
                            for (int j = 0; j < dgvAdjuest.ColumnCount; j++)
                            {
                                string name = dgvAdjuest.Columns[j].Name;    //获取列名
                                if (name == "Pro_Id")    //判断是是否为项目ID
                                {
                                    dr[name] = PID;   //添加该行该项目ID
                                }
                                else if (name == "ID")
                                {
                                    // Each new row gets a new GUID string rather than the
                                    // template's ID, so the saved rows get their own keys.
                                    dr["ID"] = Guid.NewGuid().ToString();    //添加该行自动生成的ID

                                }
                                else
                                {
                                    if (dtData.Columns.Contains(name))  //判断列名是否在数据中存在
                                    {
                                        dr[name] = dgvAdjuest.Rows[i].Cells[name].Value;   //添加该行该数字
                                    }
                                }
                            }
                            dtData.Rows.Add(dr);    //将之前的行添加到新表里
                        }
                    }
                    landadjust.Update(dtData);
                }

                // Reloads from storage so the grid shows the saved rows with their IDs, and the
                // sums are rebuilt.
                Inital();  //重新刷新界面

                IsChangeData = false; //保存后为没改变数据
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 解析单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAdjuest_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Called from both CellParsing and the CellEndEdit wiring in the designer; the second
            // path passes null values, so only the row and column indices are used.
            string value = null;
            try
            {
                // Both area cells are read from the edited text, so the difference reflects the
                // value just typed.
                string value1 = dgvAdjuest.Rows[e.RowIndex].Cells["Adjust_Top"].EditedFormattedValue.ToString(); //获取单元格的值
                string value2 = dgvAdjuest.Rows[e.RowIndex].Cells["Adjust_Last"].EditedFormattedValue.ToString(); //获取单元格的值
                string value3 = dgvAdjuest.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString(); //获取单元格的值

                // An empty edit clears the change cell and becomes "0": TryParse fails on an empty
                // string and leaves result at 0.
                if (string.IsNullOrEmpty(value3))
                {
                    dgvAdjuest.Rows[e.RowIndex].Cells["Areac_Change"].Value = "";
                    double result = 0;
                    double.TryParse(value3, out result);
                    value = result.ToString();
                }
                else
                {
                    value = value3;   //返回的值为之前编辑的数值
                }

                // The change is shown only when both areas are numbers; if either is blank, the
                // old text in the change cell is kept.
                if (reg1.IsMatch(value1) && reg1.IsMatch(value2))
                {
                    // Top 10.5 and last 8.25 give "-2.25" in red; top 3 and last 5 give "+2". The
                    // difference is always positive, so the sign is added by hand.
                    if (Convert.ToDouble(value1) > Convert.ToDouble(value2))
                    {
                        double num = Math.Round(Convert.ToDouble(value1) - Convert.ToDouble(value2), 4);
                        dgvAdjuest.Rows[e.RowIndex].Cells["Areac_Change"].Value = "-" + num;    //值为整理前-整理后
                        dgvAdjuest.Rows[e.RowIndex].Cells["Areac_Change"].Style.ForeColor = Color.Red;
                    }
                    else if (Convert.ToDouble(value1) < Convert.ToDouble(value2))
                    {
                        double num = Math.Round(Convert.ToDouble(value2) - Convert.ToDouble(value1), 4);
                        dgvAdjuest.Rows[e.RowIndex].Cells["Areac_Change"].Value = "+" + num;    //值为整理后-整理前
                    }
                    else if (Convert.ToDouble(value1) == Convert.ToDouble(value2))
                    {
                        // Equal areas show a text label instead of zero.
                        dgvAdjuest.Rows[e.RowIndex].Cells["Areac_Change"].Value = "没变化";
                    }
                }

                // Values that fail the pattern leave the table and the sums as they were.
                if (reg1.IsMatch(value)) //判断是否为数字
                {
                    // Writes to whichever table is bound to the grid, using the same test that
                    // Inital used to choose it.
                    if (dtData.Rows.Count > 0)
                    {
                        string name = dgvAdjuest.Columns[e.ColumnIndex].Name;  //获取列名 
                        // The grid row index is used as the table row index, which depends on the
                        // sorting being turned off in Inital.
                        dtData.Rows[e.RowIndex][name] = value;    //首行的单元格

                        int nextNum = 0;
                        DataView dview = dtData.DefaultView;
                        DataTable dtFrist = dview.ToTable(true, "Frist_Type");
                        // Now that the grand total row exists, "总计" is the last distinct
                        // Frist_Type, so Count - 1 leaves it out. The subtotal positions are
                        // worked out again using the same formula as in Inital.
                        for (int i = 0; i < dtFrist.Rows.Count - 1; i++)//获取该项目一级
                        {

                            DataTable dtSecond = landadjust.SelSecond(PID, dtFrist.Rows[i]["Frist_Type"].ToString());
                            DataView dvSecond = dtSecond.DefaultView;
                            DataTable dtSeconds = dvSecond.ToTable(true, "Second_Type");

                            //循环二级
                            for (int j = 0; j < dtSeconds.Rows.Count; j++)
                            {
                                //计算插入小计的位置
                                DataTable dtThree = landadjust.SelThird(PID, dtSeconds.Rows[j]["Second_Type"].ToString());
                                if (nextNum == 0)
                                {
                                    nextNum = dtThree.Rows.Count;
                                }
                                else
                                {
                                    nextNum = nextNum - 1 + dtThree.Rows.Count + 1 + 1;
                                }

                                // The subtotal row has the same Frist_Type and Second_Type as its
                                // detail rows, so it matches the filter; zeroing it first stops
                                // its old value being added back in.
                                dtData.Rows[nextNum][name] = 0;
                                object OnTop = dtData.Compute("Sum(" + name + ")", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                                dtData.Rows[nextNum][name] = Math.Round(Convert.ToDouble(OnTop), 4);
                            }
                            // The total row sits right after the group's last subtotal; it is
                            // zeroed before the group's subtotals are summed again.
                            dtData.Rows[nextNum + 1][name] = 0;
                            object OnOut = dtData.Compute("Sum(" + name + ")", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                            dtData.Rows[++nextNum][name] = Math.Round(Convert.ToDouble(OnOut), 4);
                        }
                        object Out3 = dtData.Compute("Sum(" + name + ")", "Third_Type ='合计' and Second_Type='合计' ");
                        // The grand total is the last grid row, which is also the last table row.
                        dtData.Rows[dgvAdjuest.Rows.Count - 1][name] = Math.Round(Convert.ToDouble(Out3), 4);
                    }
                    else
                    {
                        string name = dgvAdjuest.Columns[e.ColumnIndex].Name;  //获取列名 
                        // Same recomputation as above, but against the template table, using the
                        // template group lookups.
                        dtModle.Rows[e.RowIndex][name] = value;    //首行的单元格

                        int nextNum = 0;
                        DataView dview = dtModle.DefaultView;
                        DataTable dtFrist = dview.ToTable(true, "Frist_Type");
                        // Count - 1 leaves out the grand total's "总计" group here too.
                        for (int i = 0; i < dtFrist.Rows.Count - 1; i++)//获取该项目一级
                        {
                            DataTable dtSecond = landadjust.SelSecondModle(dtFrist.Rows[i]["Frist_Type"].ToString());
                            DataView dvSecond = dtSecond.DefaultView;
                            DataTable dtSeconds = dvSecond.ToTable(true, "Second_Type");

                            //循环二级
                            for (int j = 0; j < dtSeconds.Rows.Count; j++)
                            {
                                //计算插入小计的位置
                                DataTable dtThree = landadjust.SelThirdModle(dtSeconds.Rows[j]["Second_Type"].ToString());
                                if (nextNum == 0)
                                {
                                    nextNum = dtThree.Rows.Count;
                                }
                                else
                                {
                                    nextNum = nextNum - 1 + dtThree.Rows.Count + 1 + 1;
                                }

                                // Zeroed so the subtotal does not add its own previous value into
                                // the new sum.
                                dtModle.Rows[nextNum][name] = 0;
                                object OnTop = dtModle.Compute("Sum(" + name + ")", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Second_Type='" + dtSeconds.Rows[j]["Second_Type"] + "'");
                                dtModle.Rows[nextNum][name] = Math.Round(Convert.ToDouble(OnTop), 4);
                            }
                            dtModle.Rows[nextNum + 1][name] = 0;
                            object OnOut = dtModle.Compute("Sum(" + name + ")", "Frist_Type ='" + dtFrist.Rows[i]["Frist_Type"] + "' and Third_Type='小计'");
                            dtModle.Rows[++nextNum][name] = Math.Round(Convert.ToDouble(OnOut), 4);
                        }
                        object Out3 = dtModle.Compute("Sum(" + name + ")", "Third_Type ='合计' and Second_Type='合计' ");
                        // Sums the first-level total rows into the final row.
                        dtModle.Rows[dgvAdjuest.Rows.Count - 1][name] = Math.Round(Convert.ToDouble(Out3), 4);
                    }
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 导出Excl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcl_Click(object sender, EventArgs e)
        {
            // Maps the column names passed to the export to their Chinese headings; ID, Pro_Id and
            // Sort are not in the map.
            Dictionary<string, string> names = new Dictionary<string, string>();
            names.Add("Frist_Type", "一级类");
            names.Add("Second_Type", "二级类");
            names.Add("Third_Type", "三级类");
            names.Add("Adjust_Top", "整理前");
            names.Add("Adjust_Last", "整理后");
            names.Add("Areac_Change", "面积增减");

            // Passes the grid, the headings, the table title and the project key, and waits while
            // the dialog is open.
            ExportExcl excl = new ExportExcl("项目区土地利用调整情况表", dgvAdjuest, names, PID);
            excl.ShowDialog();
        }

        /// <summary>
        /// 单元格确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAdjuest_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Only the two area columns are checked; the other columns are read-only or
                // hidden.
                string Name = dgvAdjuest.Columns[e.ColumnIndex].Name.ToUpper();
                if (Name == "ADJUST_TOP" || Name == "ADJUST_LAST")
                {
                    // Reads the text that is still being edited, before it is parsed into the
                    // cell.
                    string Value = dgvAdjuest.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if (!string.IsNullOrEmpty(Value))
                    {
                        // Both checks must pass: "12.5" passes, "1,000" fails the pattern, and
                        // full-width "１２" passes \d but fails IsDBC.
                        if (!reg1.IsMatch(Value) || !IsDBC(Value))
                        {
                            MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Cancel keeps the focus in the cell, and CancelEdit puts back the
                            // value it had before.
                            e.Cancel = true;
                            dgvAdjuest.CancelEdit();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only when every character takes one byte in UTF-8, which means plain ASCII. An
        /// empty string also returns true.
        /// </summary>
        public static bool IsDBC(string str)
        {
            UTF8Encoding code = new UTF8Encoding();
            // "12" gives 2 bytes for 2 characters, but full-width "１２" gives 6 bytes for 2
            // characters, so the result is false.
            int byteCount = code.GetByteCount(str);
            int length = str.Length;
            if (length == byteCount)
                return true;
            return false;
        }
    }
}
