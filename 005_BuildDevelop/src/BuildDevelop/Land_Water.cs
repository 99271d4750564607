/*
 * Keeps an editable table of works for the project whose id is passed to the constructor, loaded
 * from Land_WaterServices into dtData and bound to dgvWater with one extra subtotal row that
 * always stays last. The input bar above the grid builds new rows (btnAdd_Click), and the grid
 * handlers recompute unit investment and the cost subtotal as cells change. SaveData deletes the
 * project's stored rows and writes the grid back on one connection, then calls Initila again to
 * rebuild the view. Row positions are shared by grid and table, so sorting is disabled and every
 * loop skips the last row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Valnomex.DataAccess;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using ListItem = System.Web.UI.WebControls.ListItem;





namespace BuildDevelop
{
    public partial class Land_Water : BaseForm
    {
        /// <summary>
        /// Created only in Initila, so the form must have loaded before SaveData or the delete
        /// button can use it.
        /// </summary>
        private Land_WaterServices waterServices;
        /// <summary>
        /// Bound to dgvWater; its last row is the subtotal row added by Initila, and new rows are
        /// inserted in front of it.
        /// </summary>
        private DataTable dtData;
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private string PID;
        private DictionaryServices dictionaryServices = new DictionaryServices();
        /// <summary>
        /// Accepts an optional minus, one or more digits, an optional dot and more digits, so "12",
        /// "-3.5" and "7." match but ".5" and "" do not; in .NET \d also matches non-ASCII digits,
        /// which IsDBC rejects.
        /// </summary>
        private System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^[-]?\d+[.]?\d*$");
        public Land_Water()
        {
            InitializeComponent();
        }
        public Land_Water(string ID)
        {
            this.PID = ID;
            InitializeComponent();
        }

        private void Land_Water_Load(object sender, EventArgs e)
        {
            Initila();
        }

        /// <summary>
        /// Rebuilds the whole view and is also called after every save, so it must leave the grid
        /// ready for new input each time.
        /// </summary>
        private void Initila()
        {
            // Sorting would move the subtotal row and break the rule, relied on throughout, that
            // grid row i is table row i and the last row is the subtotal.
            for (int i = 0; i < dgvWater.Columns.Count; i++)
            {
                dgvWater.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgvWater.AutoGenerateColumns = false;
            waterServices = new Land_WaterServices();
            dtData = waterServices.GetData(PID);
           
            DataTable dtName = dictionaryServices.GetLandType("农田水利工程");

            // If the project has no stored rows, the parameterless GetData result is used as the
            // starting table instead.
            if (dtData.Rows.Count==0)
            {
                dtData = waterServices.GetData();
            }
            // The subtotal row carries the same label in three columns; CellPainting uses that
            // equality to draw them as one merged cell.
            DataRow drHJ = dtData.NewRow();
            drHJ["Pro_Name"] = "小计";
            drHJ["Pro_Type"] = "小计";
            drHJ["Pro_SPEC"] = "小计";
            dtData.Rows.Add(drHJ);
            dgvWater.DataSource = dtData;
            // Only data rows get a delete button; the subtotal row keeps a plain text cell so it
            // cannot be deleted.
            for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
            {
                DataGridViewButtonCell btn = new DataGridViewButtonCell();
                btn.Value = " 删 除 ";
                dgvWater.Rows[i].Cells["colDo"] = btn;
            }
            cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
            // Setting DataSource raises SelectedIndexChanged, which fills cbmType and the unit box
            // before the next line selects index 0.
            cbmPro_Type.DataSource = dtName;
            cbmType.SelectedIndex = 0;
            cbmWay.SelectedIndex = 0;
            InitilaHJ();
            // Subtotal values are written by code only, never typed by the user.
            dgvWater.Rows[dgvWater.Rows.Count - 1].ReadOnly = true;
            lblTitle.Left = (this.Width - lblTitle.Width) / 2;
            // IsChangeData is inherited from BaseForm; loading counts as no change.
            IsChangeData = false;
        }

        /// <summary>
        /// Sums Pro_Money over every data row, skipping blank or non-numeric cells, and writes the
        /// total rounded to 4 places into the last row; for 1.25, 2.5 and "abc" the subtotal is
        /// 3.75.
        /// </summary>
        private void InitilaHJ()
        {
            double TJ = 0;
            for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
            {

                if (!string.IsNullOrEmpty(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()))
                {
                    double tJ = Convert.ToDouble(dgvWater.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString());
                    TJ = TJ + tJ;
                }
            }
            dgvWater.Rows[dgvWater.Rows.Count - 1].Cells["Pro_Money"].Value = Math.Round(TJ, 4);
        }
        /// <summary>
        /// Also invoked from CellEndEdit with empty parsing arguments, so it reads the edited text
        /// from the cell itself rather than from e.Value.
        /// </summary>
        private void dgvWater_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try
            {
                string strValue = dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                string strColumnName = dgvWater.Columns[e.ColumnIndex].Name;
                // Neighbouring cells are reached by position, so the designer column order must
                // not change: from Pro_Num, +1 is Pro_Unit, +2 Pro_Money, +3 Pro_TZ and +4 SUM_TJ.
                if (strColumnName == "Pro_Num")
                {
                    if (reg1.IsMatch(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].EditedFormattedValue.ToString())
                        && reg1.IsMatch(strValue) && strValue != "0")
                    {
                        // For Pro_Num 4, Pro_Money 10 and unit 千米 this yields 2.5, shown as
                        // "2.5万元/千米" in Pro_TZ and stored as 2.5 in SUM_TJ.
                        double dValue = Convert.ToDouble(strValue);
                        double mValue = Convert.ToDouble(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].EditedFormattedValue);
                        double TJ = Math.Round((mValue / dValue), 4);
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value = TJ + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value = TJ;
                    }
                    else
                    {
                        // A non-numeric entry or a literal "0" quantity resets unit investment to
                        // zero instead of dividing.
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value = 0 + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value = 0;
                    }
                }
                else if (strColumnName == "Pro_Money")
                {
                    // From Pro_Money, -2 is Pro_Num, -1 Pro_Unit, +1 Pro_TZ and +2 SUM_TJ; only
                    // cost edits also refresh the subtotal, since the subtotal covers Pro_Money
                    // alone.
                    double TJ = 0;
                    if (reg1.IsMatch(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].EditedFormattedValue.ToString()) && reg1.IsMatch(strValue)
                        && dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].EditedFormattedValue.ToString() != "0")
                    {
                        double mValue = Convert.ToDouble(strValue);
                        double dValue = Convert.ToDouble(dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].EditedFormattedValue);
                        double tj = Math.Round((mValue / dValue), 4);
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = tj + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = tj;

                    }
                    else
                    {
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = 0 + "万元/" + dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value;
                        dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = 0;
                    }
                    for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString()))
                        {
                            double mj = Convert.ToDouble(dgvWater.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString());
                            TJ = TJ + mj;
                        }
                    }
                    dgvWater.Rows[dgvWater.Rows.Count - 1].Cells[e.ColumnIndex].Value = Math.Round(TJ, 4);
                }

            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Called by BaseForm; returns false and keeps the stored data if the cell still being
        /// edited holds a bad number.
        /// </summary>
        public override bool SaveData()
        {
            IDataAccess conn = SysParams.AccessConnection(true);
            string columnDName = dgvWater.Columns[dgvWater.CurrentCell.ColumnIndex].Name.ToUpper();
            // The pending edit has not passed CellValidating yet, so the same numeric and
            // single-byte check is repeated here before EndEdit commits it.
            if (columnDName == "PRO_NUM" || columnDName == "PRO_MONEY")
            {
                string value = dgvWater.Rows[dgvWater.CurrentCell.RowIndex].Cells[dgvWater.CurrentCell.ColumnIndex].EditedFormattedValue.ToString();
                if ((!string.IsNullOrEmpty(value) && !reg1.IsMatch(value)) || (!IsDBC(value)))
                {

                    MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvWater.CancelEdit();
                    return false;
                }
            }
            try
            {
                dgvWater.EndEdit();
                // Saving replaces rather than merges: all rows for PID are deleted, then every
                // grid row is inserted again on the same connection.
                waterServices.DelDataByPid(PID, conn);
                // Read after the delete, so it serves as an empty table with the stored schema to
                // fill.
                DataTable dtSave = waterServices.GetData(PID, conn);
                for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                {
                    DataRow drSave = dtSave.NewRow();
                    for (int j = 0; j < dgvWater.Columns.Count; j++)
                    {
                        string columnName = dgvWater.Columns[j].Name.Trim();
                        if (columnName == "Pro_Id")
                        {
                            // Every saved row is tied to this form's project id whatever the cell
                            // held.
                            drSave[columnName] = PID;
                        }
                        else if (columnName == "ID")
                        {
                            // Each save gives every row a new ID, so ids kept from before a save
                            // no longer match stored rows.
                            drSave["ID"] = Guid.NewGuid().ToString();
                        }
                        else if (dtData.Columns.Contains(columnName))
                        {
                            // Only grid columns that also exist in dtData are copied, which leaves
                            // out the colDo button column.
                            drSave[columnName] = dgvWater.Rows[i].Cells[columnName].Value;
                        }
                    }
                    dtSave.Rows.Add(drSave);
                }
                waterServices.Update(dtSave, conn);
                // Closed with true only after Update succeeds; any exception closes with false and
                // is rethrown to the caller.
                conn.Close(true);
                Initila();
                IsChangeData = false;
                return true;
            }
            catch
            {
                conn.Close(false);
                throw;
            }


        }

        /// <summary>
        /// Carry state between successive CellFormatting calls: which next row or column cell
        /// should be painted white.
        /// </summary>
        private int? nextrow = null;
        private int? nextcol = null;

        /// <summary>
        /// Paints the subtotal row's Pro_Name and Pro_Type cells by hand; with all three labels
        /// "小计", neither cell differs from its right neighbour, so no divider or text is drawn and
        /// only Pro_SPEC shows the label.
        /// </summary>
        private void dgvWater_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == dgvWater.Rows.Count - 1)
            {
                if (dgvWater.Columns["Pro_Name"].Index == e.ColumnIndex && e.RowIndex >= 0 || dgvWater.Columns["Pro_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                    using (Brush gridBrush = new SolidBrush(dgvWater.GridColor))
                    using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        // A right border and crimson text are drawn only when this cell's value
                        // differs from the next column's.
                        if (e.Value.ToString() != dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                        {
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top,
                               e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            if (e.Value != null)
                            {
                                e.Graphics.DrawString((String)e.Value, e.CellStyle.Font,
                                    Brushes.Crimson, e.CellBounds.X + 2,
                                    e.CellBounds.Y + 2, StringFormat.GenericDefault);
                            }
                        }
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
                             e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                             e.CellBounds.Bottom - 1);
                    }
                    // Stops the grid from painting these two cells again over the custom drawing.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets a white background on Pro_Name and Pro_Type cells whose value equals a neighbour,
        /// using nextrow and nextcol to pass the mark to the following Pro_Type cell as the grid
        /// formats cells.
        /// </summary>
        private void dgvWater_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvWater.Columns["Pro_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (nextcol == e.ColumnIndex)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = null;
                }
                if (nextrow == e.RowIndex)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextrow = null;
                }
                // The last row has no row below it to compare with.
                if (e.RowIndex != dgvWater.RowCount - 1)
                {
                    if (e.Value.ToString() == dgvWater.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                    {
                        e.CellStyle.BackColor = Color.White;
                        nextrow = e.RowIndex + 1;
                    }
                }
            }
            // A Pro_Name equal to its own Pro_Type marks the Pro_Type cell through nextcol.
            if (dgvWater.Columns["Pro_Name"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (e.Value.ToString() == dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = e.ColumnIndex + 1;
                }
            }
        }

        /// <summary>
        /// Builds a row from the input bar and inserts it just above the subtotal, refusing a
        /// category, build type and spec triple already listed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                {
                    if ((dgvWater.Rows[i].Cells["Pro_Name"].Value.ToString() == cbmPro_Type.Text) && (dgvWater.Rows[i].Cells["Pro_Type"].Value.ToString() == cbmWay.Text) && (dgvWater.Rows[i].Cells["Pro_SPEC"].Value.ToString() == cbmType.Text))
                    {
                        MessageBox.Show("已经存在，不能重复添加！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                dgvWater.AutoGenerateColumns = false;
                DataTable dtName = dictionaryServices.GetLandType("农田水利工程");
                DataRow drNew = dtData.NewRow();
                drNew["Pro_Name"] = cbmPro_Type.Text;
                drNew["ID"] = Guid.NewGuid().ToString();
                drNew["Pro_Type"] = cbmWay.Text;
                drNew["Pro_SPEC"] = cbmType.Text;
                drNew["Pro_Unit"] = txtUnit.Text;
                double pmNum = 0;
                // Text that fails to parse leaves 0, so quantity and cost are never empty in the
                // new row.
                double.TryParse(txtPro_Num.Text, out pmNum);
                drNew["Pro_Num"] = pmNum;
                double prMoney = 0;
                double.TryParse(txtPro_Money.Text, out prMoney);

                drNew["Pro_Money"] = prMoney;
                drNew["Pro_TZ"] = txtPro_TZ.Text;

                // A literal "0" quantity is excluded so the ratio is not computed; otherwise
                // SUM_TJ gets money over quantity, rounded to 4 places.
                if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0")
                {
                    drNew["SUM_TJ"] = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4).ToString();
                }
                else
                {
                    drNew["SUM_TJ"] = "0";
                }
                // Only the subtotal row present means this is the first data row; otherwise the
                // row just above the subtotal gives the last Sort, e.g. Sorts 1, 2, 3 give 4.
                if (dtData.Rows.Count == 1)
                {
                    drNew["Sort"] = 1;
                }
                else
                {
                    int i = Convert.ToInt32(dtData.Rows[dtData.Rows.Count - 2]["Sort"].ToString());
                    drNew["Sort"] = i + 1;
                }
                // Inserting at Count - 1 keeps the subtotal row last.
                dtData.Rows.InsertAt(drNew, dtData.Rows.Count - 1);
                dgvWater.Rows[dgvWater.Rows.Count - 2].ReadOnly = false;//Mono 把新行追加在表格末尾，只读标记留在了新行上
                dgvWater.Rows[dgvWater.Rows.Count - 1].ReadOnly = true;
                cbmPro_Type.Text = "";
                cbmType.Text = "";
                cbmWay.Text = "";
                this.txtUnit.Text = "";
                txtPro_Num.Text = "";
                txtPro_Money.Text = "";
                txtPro_TZ.Text = "";
                // Rebinding raises SelectedIndexChanged, which refills cbmType and the unit for
                // the first category.
                cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
                cbmPro_Type.DataSource = dtName;
                // Delete buttons are set again for all data rows so the new row gets one too.
                for (int i = 0; i < dgvWater.Rows.Count - 1; i++)
                {
                    DataGridViewButtonCell btn = new DataGridViewButtonCell();
                    btn.Value = " 删 除 ";
                    dgvWater.Rows[i].Cells["colDo"] = btn;
                }
                InitilaHJ();
                cbmType.SelectedIndex = 0;
                cbmWay.SelectedIndex = 0;
            }
            catch 
            {
                throw;
            }


        }

        /// <summary>
        /// Sets the unit and spec choices for the chosen category; only the canal and drain types
        /// get spec options, and unmatched names leave the unit empty.
        /// </summary>
        private void cbmPro_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtUnit.Clear();
            string _cbmText = cbmPro_Type.Text;
            cbmType.Items.Clear();
            if (_cbmText == "农渠" || _cbmText == "斗渠" || _cbmText == "排水沟")
            {
                this.txtUnit.Text = "千米";
                ListItem li1 = new ListItem("U型");
                cbmType.Items.Add(li1);
                ListItem li2 = new ListItem("梯形");
                cbmType.Items.Add(li2);
                cbmType.SelectedItem = li1;
            }
            else if (_cbmText == "田间道桥" || _cbmText == "人行桥" || _cbmText == "水闸" || _cbmText == "石河堰" || _cbmText == "提灌站" || _cbmText == "山平塘")
            {
                this.txtUnit.Text = "座";
            }
            else if (_cbmText == "涵管" || _cbmText == "涵洞")
            {
                this.txtUnit.Text = "处";
            }
            else if (_cbmText == "蓄水池" || _cbmText == "水窖")
            {
                this.txtUnit.Text = "口";
            }
            else if (_cbmText == "囤水田")
            {
                this.txtUnit.Text = "口/米";
            }
        }

        /// <summary>
        /// Recomputes unit investment as cost over quantity, rounded to 4 places, e.g. cost 10 and
        /// quantity 4 with unit 千米 give "2.5万元/千米".
        /// </summary>
        private void txtPro_Num_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPro_Num.Text) || string.IsNullOrEmpty(txtPro_Money.Text))
            {
                this.txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            // Both fields must match reg1 and be single-byte, and quantity must not be a literal
            // "0", before dividing.
            if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0" && IsDBC(txtPro_Money.Text) && IsDBC(txtPro_Num.Text))
            {
                txtPro_TZ.Text = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4) + "万元/" + txtUnit.Text;
            }
            else if ((!reg1.IsMatch(txtPro_Num.Text)) && (!string.IsNullOrEmpty(txtPro_Num.Text))||!IsDBC(txtPro_Num.Text))
            {
                MessageBox.Show("形象工程量必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the box raises TextChanged again, which then takes the empty-field
                // branch and shows zero.
                txtPro_Num.Text = "";
                txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            else if ((!reg1.IsMatch(txtPro_Money.Text)) && (!string.IsNullOrEmpty(txtPro_Money.Text)))
            {
                MessageBox.Show("工程施工费必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Money.Text = "";
                txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            else if (txtPro_Num.Text.Trim() == "0")
            {
                this.txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
        }

        /// <summary>
        /// Same logic as the quantity handler, except the single-byte test sits on the cost branch,
        /// so each handler flags full-width input only in its own field.
        /// </summary>
        private void txtPro_Money_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPro_Num.Text) || string.IsNullOrEmpty(txtPro_Money.Text))
            {
                this.txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            if (reg1.IsMatch(txtPro_Num.Text) && reg1.IsMatch(txtPro_Money.Text) && txtPro_Num.Text.Trim() != "0" && IsDBC(txtPro_Money.Text) && IsDBC(txtPro_Num.Text))
            {
                txtPro_TZ.Text = Math.Round((Convert.ToDouble(txtPro_Money.Text) / Convert.ToDouble(txtPro_Num.Text)), 4) + "万元/" + txtUnit.Text;
            }
            else if ((!reg1.IsMatch(txtPro_Num.Text)) && (!string.IsNullOrEmpty(txtPro_Num.Text)))
            {
                MessageBox.Show("形象工程量必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Num.Text = "";
                txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            else if ((!reg1.IsMatch(txtPro_Money.Text)) && (!string.IsNullOrEmpty(txtPro_Money.Text))|| !IsDBC(txtPro_Money.Text))
            {
                MessageBox.Show("工程施工费必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPro_Money.Text = "";
                txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
            else if (txtPro_Num.Text.Trim() == "0")
            {
                this.txtPro_TZ.Text = 0 + "万元/" + this.txtUnit.Text;
            }
        }

        /// <summary>
        /// Deletes a data row from the database at once, independent of SaveData, after
        /// confirmation; the subtotal row is excluded.
        /// </summary>
        private void dgvWater_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string colName = dgvWater.Columns[e.ColumnIndex].Name;
            if (e.RowIndex >= 0 && colName == "colDo" && e.RowIndex !=dgvWater.Rows.Count-1)
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The ID is read from the current row, which a click on the button cell
                    // normally makes the clicked row.
                    string id = dgvWater.Rows[dgvWater.CurrentRow.Index].Cells["ID"].Value.ToString();
                    waterServices.DelData(id);
                    // Grid and table rows line up because sorting is disabled, so the clicked
                    // index removes the matching DataRow.
                    dtData.Rows.Remove(dtData.Rows[e.RowIndex]);
                    InitilaHJ();

                }
            }
        }

        /// <summary>
        /// Maps the visible data columns to export headings; ID, SUM_TJ, Sort, Pro_Id and the
        /// button column are left out of the map.
        /// </summary>
        private void btnExcl_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dictex = new Dictionary<string, string>();
            dictex.Add("Pro_Name", "工程类别");
            dictex.Add("Pro_Type", "新建/整治");
            dictex.Add("Pro_SPEC", "规格");
            dictex.Add("Pro_Num", "形象工程量");
            dictex.Add("Pro_Unit", "单位");
            dictex.Add("Pro_Money", "工程施工费（万元）");
            dictex.Add("Pro_TZ", "单位投资（万元/单位）");
            ExportExcl f = new ExportExcl("农田水利工程",dgvWater ,dictex, PID);
            f.ShowDialog();
        }

        /// <summary>
        /// Rejects a quantity or cost that is neither empty nor a reg1 match, or that holds
        /// multi-byte characters; any exception here is swallowed.
        /// </summary>
        private void dgvWater_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string colName = dgvWater.Columns[e.ColumnIndex].Name.ToUpper();
                
                if (colName == "PRO_NUM" || colName == "PRO_MONEY")
                {
                    string value = dgvWater.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if ((!string.IsNullOrEmpty(value) && !reg1.IsMatch(value)) || (!IsDBC(value)))
                    {
                        MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Cancelling keeps focus in the cell, and CancelEdit restores its previous
                        // value.
                        e.Cancel = true;
                        dgvWater.CancelEdit();
                    }
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// True when every character encodes to one UTF-8 byte, i.e. is ASCII: "12.5" has 4
        /// characters and 4 bytes, while full-width "１２" has 2 characters and 6 bytes. An empty
        /// string returns true.
        /// </summary>
        public static bool IsDBC(string str)
         {
             UTF8Encoding utf8 = new UTF8Encoding();
             int byteLength = utf8.GetByteCount(str);
             int charLength = str.Length;
             if (charLength == byteLength)
             {
                 return true;
             }
             else
                 return false;
         }
    }
}
