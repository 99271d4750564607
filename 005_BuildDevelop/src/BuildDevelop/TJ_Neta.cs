/*
 * Edits the list of field-road works for one project: a grid bound to a DataTable whose last row
 * is an in-memory subtotal, plus combo boxes and text boxes for building a new row. Load runs
 * Initila, which reads the rows for PID, appends the subtotal row and binds the grid and combos.
 * btnAdd_Click inserts rows just above the subtotal, the delete button removes a row from the
 * database at once, and SaveData rewrites every stored row for PID from the grid and then reloads.
 * Cell edits recompute unit investment (Pro_Money / Pro_Num, rounded to 4 places) and the money
 * total, and the formatting and painting handlers make the Pro_Name, Pro_Type and subtotal cells
 * look merged. Several handlers reach cells by offsets from the Pro_Num and Pro_Money columns, so
 * they depend on the designer's column order (Pro_Unit, Pro_Num, Pro_Money, Pro_TZ, SUM_TJ).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using BuildLandControlLibrary;
using Valnomex.DataAccess;
using System.Data;
using System.Text.RegularExpressions;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace BuildDevelop
{
    public partial class TJ_Neta : BaseForm
    {
        /// <summary>
        /// Grid data source; after Initila its last row is the subtotal row, which is why the loops
        /// in this class stop at Rows.Count - 1 and why new rows are inserted before it.
        /// </summary>
        private DataTable dtData;
        /// <summary>
        /// Project key from the one-argument constructor (the parameterless one leaves it null); it
        /// filters GetData and DelDataByPid, is written into Pro_Id on save and is passed to the
        /// export dialog.
        /// </summary>
        private String PID;
        TJ_NetaServices tjnetaservices = new TJ_NetaServices();
        DictionaryServices dictionaryServices = new DictionaryServices();
        /// <summary>
        /// One-shot markers set by dgvWater_CellFormatting: the row, or column, whose next
        /// formatting call must also get a white back colour; each is set back to null once used.
        /// </summary>
        private int? nextrow = null;
        private int? nextcol = null;
        /// <summary>
        /// Accepts an optional minus, at least one digit, an optional dot and more digits: "12",
        /// "-3.5" and "7." match, "", ".5" and "1e3" do not. In .NET, \d also matches full-width
        /// digits, so callers add IsDBC to reject those.
        /// </summary>
        Regex reg1 = new Regex(@"^[-]?\d+[.]?\d*$");
        #region 初始化
        public TJ_Neta()
        {
            InitializeComponent();            
        }
    	public TJ_Neta(String ID)
    	{
            // PID is set before the form loads because Initila, run from Load, reads it first.
            PID = ID;
            InitializeComponent();
    	}
    	//页面载入方法
    	void TJ_Neta_Load(object sender, EventArgs e)
        {
            // SaveData also calls Initila after a successful save, so the grid is rebuilt from the
            // database.
            Initila();
        }
    	/// <summary>
        /// 界面初始化事件响应函数
        /// </summary>
        private void Initila()
        {

            //排序方式设置为不排序
            for (int i = 0; i < dgvWater.Columns.Count; i++)
            {
                // With sorting off, grid row indexes stay equal to dtData row indexes, which
                // dgvWater_CellContentClick relies on when it removes rows, and the subtotal row
                // stays last.
                dgvWater.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Only the designer's columns are shown; they pick their data through
            // DataPropertyName.
            dgvWater.AutoGenerateColumns = false;
            //获取数据
            dtData = tjnetaservices.GetData(PID);
            // Road work types listed in the cbmPro_Type drop-down.
            DataTable dtLandType = dictionaryServices.GetLandType("田间道路工程");
            // When this project has no saved rows, the grid is bound to the table the
            // parameterless overload returns instead.
            if (dtData.Rows.Count == 0)
            {
                dtData = tjnetaservices.GetData();
            }

            // The subtotal row exists only in memory: SaveData's loop stops before it, so it is
            // never stored.
            DataRow new_row = dtData.NewRow();
            new_row["Pro_Name"] = "小计";
            new_row["Pro_Type"] = "小计";
            new_row["Pro_SPEC"] = "小计";
            dtData.Rows.Add(new_row);
            dgvWater.DataSource = dtData;
            // Only data rows get a delete button; colDo is unbound, so each of its cells is
            // replaced by a button cell.
            for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
            {
                DataGridViewButtonCell btn = new DataGridViewButtonCell();
                btn.Value = " 删 除 ";
                dgvWater.Rows[i].Cells["colDo"] = btn;
            }
            // Binding the data source selects its first type, which runs
            // cbmPro_Type_SelectedIndexChanged and fills cbmType; cbmType.SelectedIndex = 0 needs
            // those items, so it must come after this binding.
            cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
            cbmPro_Type.DataSource = dtLandType;
            cbmType.SelectedIndex = 0;
            cbmWay.SelectedIndex = 0;
            InitilaHJ();
            // The subtotal row cannot be edited; its Pro_Money is only written by InitilaHJ and
            // the Pro_Money branch of dgvWater_CellParsing.
            dgvWater.Rows[dgvWater.Rows.Count - 1].ReadOnly = true;
            // Centres the title across the form, e.g. Width 825 and label width 135 give Left 345.
            lblTitle.Left = (Width - lblTitle.Width) / 2;
            // Reset last, after every grid and combo change above.
            IsChangeData = false;
        }
        /// <summary>
        /// 增加小计
        /// </summary>
        private void InitilaHJ()
        {
            // Adds up Pro_Money over the data rows, skipping empty cells and text reg1 rejects:
            // 1.5, "abc" and 2.25 give 3.75.
            double sum = 0;
            for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
            {
                if (!string.IsNullOrEmpty(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()))
                {
                    double num = Convert.ToDouble(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString());
                    sum += num;
                }
            }
            // Written into the bound subtotal row, so the total lands in dtData as well.
            dgvWater.Rows[dgvWater.Rows.Count - 1].Cells["Pro_Money"].Value = Math.Round(sum,4);
        }
        /// <summary>
        /// 控制单元格能输入什么
        /// </summary>
        private void dgvWater_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try
            {
                // Reads the cell itself rather than e.Value, so the CellEndEdit relay in the
                // designer, which passes null values, works the same way.
                string value = dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();//修改后单元格的值
                string strcol = dgvWater.Columns[e.ColumnIndex].Name;
                if (strcol == "Pro_Num")
                {
                    // From Pro_Num, +1 is Pro_Money, +2 Pro_TZ, +3 SUM_TJ and -1 Pro_Unit. Only
                    // the exact text "0" counts as a zero quantity here.
                    if (reg1.IsMatch(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].EditedFormattedValue.ToString()) && reg1.IsMatch(value) && value != "0")
                    {
                        double sum;
                        double pronum = Convert.ToDouble(value);
                        double money = Convert.ToDouble(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].EditedFormattedValue);
                        // Example: quantity 4 and fee 10 give 2.5, so Pro_TZ shows "2.5万元/千米" when
                        // the unit is 千米, and SUM_TJ holds the bare number 2.5.
                        sum = Math.Round(money / pronum, 4);
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = sum + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value = sum;
                    }
                    else
                    {
                        // A non-numeric fee or quantity, or a quantity of "0", sets unit
                        // investment to 0 with the unit text kept.
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = 0 + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value = 0;
                    }
                }
                else if (strcol == "Pro_Money")
                {
                    double sum = 0;
                    // From Pro_Money the offsets shift by one: -1 is Pro_Num, -2 Pro_Unit, +1
                    // Pro_TZ and +2 SUM_TJ.
                    if (reg1.IsMatch(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].EditedFormattedValue.ToString()) && reg1.IsMatch(value) && dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].EditedFormattedValue.ToString() != "0")
                    {
                        double money = Convert.ToDouble(value);
                        double pronum = Convert.ToDouble(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].EditedFormattedValue);
                        double price = Math.Round(money / pronum, 4);
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = price + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = price;
                    }
                    else
                    {
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = 0 + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = 0;
                    }
                    // Only a money edit changes the total, so only this branch recomputes it, the
                    // same way InitilaHJ does but for the edited column.
                    for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString()))
                        {
                            double num = Convert.ToDouble(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString());
                            sum += num;
                        }
                    }
                    dgvWater.Rows[dgvWater.Rows.Count - 1].Cells[e.ColumnIndex].Value = Math.Round(sum,4);

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 数据保存
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // One dbHelper serves the delete, re-read and update below; it is closed with true
            // after the update and with false if any step throws.
            IDataAccess dbHelper = SysParams.AccessConnection(true);
            // Only the current cell is checked here, because that is the one that may still hold
            // an unvalidated edit.
            string cols = dgvWater.Columns[dgvWater.CurrentCell.ColumnIndex].Name.ToUpper();
            if (cols == "PRO_NUM" || cols == "PRO_MONEY")
            {
                string value = dgvWater.Rows[dgvWater.CurrentCell.RowIndex].Cells[dgvWater.CurrentCell.ColumnIndex].EditedFormattedValue.ToString();
                // && binds tighter than ||, so this rejects non-empty text reg1 refuses, or any
                // text with a non-ASCII character: "12a" and "１２" fail, while "" passes.
                if (!string.IsNullOrEmpty(value) && !reg1.IsMatch(value) || !IsDBC(value))
                {
                    MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //添加取消编辑
                    dgvWater.CancelEdit();
                    // Nothing is written to the database when the check fails.
                    return false;
                }
            }
            try
            {
                // Commits the pending edit into dtData so the loop below reads the new value.
                dgvWater.EndEdit();
                // Stored rows are replaced, not merged: everything for PID is deleted and the
                // grid's data rows are written back.
                tjnetaservices.DelDataByPid(PID, dbHelper);
                // Re-read through the same dbHelper after the delete, giving the table that the
                // rows built from the grid are added to.
                DataTable tableData = tjnetaservices.GetData(PID, dbHelper);
                for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                {
                    DataRow dr = tableData.NewRow();
                    for (int j = 0; j < dgvWater.Columns.Count; j++)
                    {
                        string colname = dgvWater.Columns[j].Name.Trim();
                        if (colname == "Pro_Id")
                        {
                            // Each saved row is tied to this project and gets a new GUID, so row
                            // IDs change on every save.
                            dr[colname] = PID;
                        }
                        else if (colname == "ID")
                        {
                            dr["ID"] = Guid.NewGuid().ToString();
                        }
                        else if (tableData.Columns.Contains(colname))
                        {
                            // Grid columns without a same-named table column are skipped.
                            dr[colname] = dgvWater.Rows[i].Cells[colname].Value;
                        }
                    }
                    tableData.Rows.Add(dr);
                }
                tjnetaservices.Update(tableData, dbHelper);
                dbHelper.Close(true);
                // Reloading rebuilds the subtotal row and the delete buttons from what was just
                // stored.
                Initila();
                IsChangeData = false;
                return true;
            }
            catch
            {
                // The failure is handed to the caller after the connection is closed with false.
                dbHelper.Close(false);
                throw;
            }
        }
        private void dgvWater_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Pro_Type cells that match the next row's value get a white back colour and mark that
            // next row, so both cells of the pair are painted alike.
            if (dgvWater.Columns["Pro_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                //第一列的名字列和要求的值进行比较，前一行和后一行相同，设置当前单元格背景色为白色，不显示名字内容即实现合并单元格
                if (nextcol != null && e.ColumnIndex == nextcol)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = null;
                }
                //第一列的名字列和要求的值进行比较，前一行和后一行相同，设置当前单元格背景色为白色，不显示名字内容即实现合并单元格
                if (nextrow != null && e.RowIndex == nextrow)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextrow = null;
                }
                // The last row has no next row to compare with, so it is skipped here.
                if (e.RowIndex != dgvWater.RowCount - 1)
                {
                if (e.Value.ToString() == dgvWater.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                {
                    e.CellStyle.BackColor = Color.White;
                    nextrow = e.RowIndex+1;
                }
                }
            }
            // A Pro_Name equal to its row's Pro_Type (as in the subtotal row, where both are "小计")
            // marks the Pro_Type column for the same treatment.
            if (dgvWater.Columns["Pro_Name"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (e.Value.ToString() == dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = e.ColumnIndex+1;
                }
            }

        }

        private void dgvWater_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom painting covers only the subtotal row's Pro_Name and Pro_Type cells; all
            // other cells keep the grid's default painting.
            if (e.RowIndex == dgvWater.Rows.Count - 1)
            {
                if (dgvWater.Columns["Pro_Name"].Index == e.ColumnIndex && e.RowIndex >= 0 || dgvWater.Columns["Pro_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                using (
                    Brush gridBrush = new SolidBrush(this.dgvWater.GridColor),
                    backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                using (Pen gridLinePen = new Pen(gridBrush))
                {
                    // Erases the cell.并重新画
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    // The right border and text are drawn only when this cell differs from the
                    // next one. In the subtotal row all three are "小计", so Pro_Name and Pro_Type
                    // stay blank and borderless and only Pro_SPEC shows the text, looking like one
                    // wide cell.
                    if (e.Value.ToString() != dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                    {
                        // 画边线
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
                            e.CellBounds.Top, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);

                        // 画字体
                        if (e.Value != null)
                        {
                            // When drawn, the text is crimson, offset 2 pixels from the cell's
                            // top-left corner.
                            e.Graphics.DrawString((String)e.Value,
                                e.CellStyle.Font, Brushes.Crimson,
                                e.CellBounds.X + 2,
                                e.CellBounds.Y + 2, StringFormat.GenericDefault);
                        }
                    }
                    // The bottom grid line is always drawn, so the row keeps its lower border.
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                            e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);
                    



                }

                // Stops the grid from painting these cells over the custom drawing.
                e.Handled = true;
                }
            }

        }
        #endregion
        /// <summary>
        /// 添加按钮
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                
                    // A row counts as a duplicate when type, new/repair and spec all match the
                    // current combo texts.
                    for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                    {
                        if (dgvWater.Rows[i].Cells["Pro_Name"].EditedFormattedValue.ToString() == cbmPro_Type.Text && dgvWater.Rows[i].Cells["Pro_Type"].EditedFormattedValue.ToString() == cbmWay.Text && dgvWater.Rows[i].Cells["Pro_SPEC"].EditedFormattedValue.ToString() == cbmType.Text)
                        {
                            MessageBox.Show("已经存在，不能重复添加！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    dgvWater.AutoGenerateColumns = false;
                    DataTable dtLandType = dictionaryServices.GetLandType("田间道路工程");
                    DataRow tr = dtData.NewRow();
                    tr["ID"] = Guid.NewGuid().ToString();
                    tr["Pro_Name"] = cbmPro_Type.Text;
                    tr["Pro_Type"] = cbmWay.Text;
                    tr["Pro_SPEC"] = cbmType.Text;
                    tr["Pro_Unit"] = txtUnit.Text;
                    double databl = 0;
                    // Text that does not parse as a number is stored as 0 through TryParse's
                    // default.
                    double.TryParse(txtPro_Num.Text, out databl);
                    tr["Pro_Num"] = databl;
                    double databltj = 0;
                    double.TryParse(txtPro_Money.Text, out databltj);
                    tr["Pro_Money"] = databltj;
                    tr["Pro_TZ"] = txtPro_TZ.Text;
                    // SUM_TJ is money / quantity rounded to 4 places, stored as text; e.g. 10 and
                    // 4 give "2.5". Without valid numbers, or with a quantity of "0", it is "0".
                    if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0")
                    {
                        tr["SUM_TJ"] = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4).ToString();   // 计算单位投资
                    }
                    else
                    {
                        tr["SUM_TJ"] = "0";   // 计算单位投资
                    }
                    // With only the subtotal row present the first Sort is 1; otherwise the last
                    // data row (just above the subtotal) gives Sort + 1.
                    if (dtData.Rows.Count == 1)
                    {
                        tr["Sort"] = 1;
                    }
                    else
                    {
                        int bl = Convert.ToInt32(dtData.Rows[dtData.Rows.Count - 2]["Sort"].ToString());
                        tr["Sort"] = bl + 1;
                    }
                    // Inserted before the subtotal row so it stays last.
                    dtData.Rows.InsertAt(tr, dtData.Rows.Count - 1);
                    dgvWater.Rows[dgvWater.Rows.Count - 2].ReadOnly = false;//Mono 把新行追加在表格末尾，只读标记留在了新行上
                    dgvWater.Rows[dgvWater.Rows.Count - 1].ReadOnly = true;
                    cbmPro_Type.Text = "";
                    cbmType.Text = "";
                    cbmWay.Text = "";
                    txtUnit.Text = "";
                    txtPro_Num.Text = "";
                    txtPro_Money.Text = "";
                    txtPro_TZ.Text = "";


                    // Delete buttons are reassigned for every data row, including the new one.
                    for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                    {
                        DataGridViewButtonCell btn = new DataGridViewButtonCell();
                        btn.Value = " 删 除 ";
                        dgvWater.Rows[i].Cells["colDo"] = btn;
                    }
                    // Rebinding selects the first type again, which refills cbmType and the unit,
                    // so the SelectedIndex assignments below have items.
                    cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
                    cbmPro_Type.DataSource = dtLandType;
                    cbmType.SelectedIndex = 0;
                    cbmWay.SelectedIndex = 0;

                    // The new row's money is now part of the subtotal.
                    InitilaHJ();
               
            }
            catch
            {
                throw;
            }
        }
        private void cbmPro_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtUnit.Clear();
            // Sets the unit and the spec choices for the chosen type: 砼错车道 and 泥结石错车道 use "处", 田间道
            // and 生产路 use "千米". Any other type leaves both the unit and cbmType empty.
            string jsxm = cbmPro_Type.Text;
            cbmType.Items.Clear();
            if (jsxm == "砼错车道" || jsxm == "泥结石错车道")
            {
                txtUnit.Text = "处";
            }
            else if (jsxm == "田间道" || jsxm == "生产路")
            {
                txtUnit.Text = "千米";
            }
            if (jsxm == "田间道" || jsxm == "砼错车道" || jsxm == "泥结石错车道")
            {
                // ListItem.ToString returns its text, so the combo shows the spec name and
                // cbmType.Text reads it back in btnAdd_Click.
                ListItem gf1 = new ListItem("C25砼");
                cbmType.Items.Add(gf1);
                ListItem gf2 = new ListItem("C30砼");
                cbmType.Items.Add(gf2);
                ListItem gf3 = new ListItem("泥结石");
                cbmType.Items.Add(gf3);
                cbmType.SelectedItem = gf1;
            }
            else if (jsxm == "生产路")
            {
                ListItem gf1 = new ListItem("C25砼");
                cbmType.Items.Add(gf1);
                ListItem gf2 = new ListItem("C30砼");
                cbmType.Items.Add(gf2);
                ListItem gf3 = new ListItem("泥结石");
                cbmType.Items.Add(gf3);
                cbmType.SelectedItem = gf1;
            }
        }
        //修改建设数量时所有相关单元格跟着修改
        private void txtPro_Num_TextChanged(object sender, EventArgs e)
        {
            // Empty quantity or fee shows 0 unit investment. This is a separate if, so the chain
            // below still runs, but none of its branches change that value when one box is empty.
            if (string.IsNullOrEmpty(txtPro_Num.Text) || string.IsNullOrEmpty(txtPro_Money.Text))
            {
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            // Example: quantity "4", fee "10" and unit 千米 show "2.5万元/千米".
            if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0" && IsDBC(txtPro_Money.Text) && IsDBC(txtPro_Num.Text))
            {
                this.txtPro_TZ.Text = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4) + "万元/" + txtUnit.Text;
            }
            else if (!reg1.IsMatch(txtPro_Num.Text) && !string.IsNullOrEmpty(txtPro_Num.Text) || !IsDBC(txtPro_Num.Text))
            {
                // Clearing the box fires TextChanged again with "", which passes every check and
                // just shows 0.
                MessageBox.Show("形象工程量必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Num.Text = "";
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            else if (!reg1.IsMatch(txtPro_Money.Text) && !string.IsNullOrEmpty(txtPro_Money.Text))
            {
                MessageBox.Show("工程施工费必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Money.Text = "";
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            else if (txtPro_Num.Text.Trim() == "0")
            {
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
        }
        //修改工程施工费时所有相关单元格跟着修改
        private void txtPro_Money_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPro_Num.Text) || string.IsNullOrEmpty(txtPro_Money.Text))
            {
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            // Same logic as txtPro_Num_TextChanged, except that the full-width check that raises
            // an error applies to the fee box here and to the quantity box there.
            if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0" && IsDBC(txtPro_Money.Text) && IsDBC(txtPro_Num.Text))
            {
                this.txtPro_TZ.Text = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4) + "万元/" + txtUnit.Text;
            }
            else if (!reg1.IsMatch(txtPro_Num.Text) && !string.IsNullOrEmpty(txtPro_Num.Text))
            {
                MessageBox.Show("形象工程量必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Num.Text = "";
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            else if (!reg1.IsMatch(txtPro_Money.Text) && !string.IsNullOrEmpty(txtPro_Money.Text) || !IsDBC(txtPro_Money.Text))
            {
                MessageBox.Show("工程施工费必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Money.Text = "";
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
            else if (txtPro_Num.Text.Trim() == "0")
            {
                this.txtPro_TZ.Text = 0 + "万元/" + txtUnit.Text;
            }
        }
        //删除测算数据，删除按钮添加单击事件
        private void dgvWater_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The subtotal row has no delete button, so clicks on it are ignored.
            string colname = dgvWater.Columns[e.ColumnIndex].Name;
            if (e.RowIndex >= 0 && colname == "colDo" && e.RowIndex != dgvWater.Rows.Count - 1)
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The ID comes from the current row, which clicking the button cell has moved
                    // to this row.
                    String id = dgvWater.Rows[dgvWater.CurrentRow.Index].Cells["ID"].Value.ToString();
                    // Deletes from the database at once, before any save, which is why the prompt
                    // warns that it cannot be undone.
                    tjnetaservices.DelData(id);
                    // Grid and table row indexes match because sorting is disabled in Initila.
                    dtData.Rows.Remove(dtData.Rows[e.RowIndex]);
                    InitilaHJ();
                }
            }
        }
        private void btnExcl_Click(object sender, EventArgs e)
        {
            // Maps the grid columns to export headings; columns not listed here (ID, SUM_TJ, Sort,
            // Pro_Id) are left to ExportExcl.
            Dictionary<string, string> htCol = new Dictionary<string, string>();
            htCol.Add("Pro_Name", "工程类别");
            htCol.Add("Pro_Type", "新建/整治");
            htCol.Add("Pro_SPEC", "规格");
            htCol.Add("Pro_Unit", "单位");
            htCol.Add("Pro_Num", "形象工程量");
            htCol.Add("Pro_Money", "工程施工费（万元）");
            htCol.Add("Pro_TZ", "单位投资（万元/单位）");
            ExportExcl ex = new ExportExcl("田间道路工程", dgvWater, htCol, PID);
            ex.ShowDialog();
        }
        private void dgvWater_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Same rule as SaveData's check: the edit is refused when the text is non-empty
                // and not accepted by reg1, or contains any non-ASCII character.
                string rr = dgvWater.Columns[e.ColumnIndex].Name.ToUpper();
                if (rr == "PRO_NUM" || rr == "PRO_MONEY")
                {
                    string value = dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if (!string.IsNullOrEmpty(value) && !reg1.IsMatch(value) || !IsDBC(value))
                    {
                        MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Cancelling keeps focus in the cell, and CancelEdit puts back the value
                        // from before the edit.
                        e.Cancel = true;
                        //添加取消编辑
                        dgvWater.CancelEdit();
                    }
                }
            }
            catch
            {
            }
        }
        public static bool IsDBC(string str)
        {
            // UTF-8 uses one byte per character only for ASCII, so equal counts mean every
            // character is ASCII: "12.5" gives 4 and 4, true; "１２" gives 6 bytes for 2 characters,
            // false; "" gives true.
            UTF8Encoding u8 = new UTF8Encoding();
            int bnum = u8.GetByteCount(str);
            int fnum = str.Length;
            if (bnum == fnum)
            {
                return true;
            }
            else//是全角符号或汉字
            {
                return false;
            }
        }

    }
}
