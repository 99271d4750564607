/*
 * Edits one project's list of land-leveling work items in a grid. Each data row has a work type,
 * an area in mu, a construction cost and a per-mu investment, and a final 小计 row holds the column
 * totals. On load, Initial fetches the rows for id, appends the subtotal row, binds the grid and
 * the type combo, and puts delete buttons on the data rows. Grid edits recompute the row's per-mu
 * investment and the column totals through dgvLand_Neta_CellParsing, and btnAdd_Click inserts a
 * row built from the input boxes above the subtotal. SaveData replaces every stored row for the
 * project in one data-access session, then reruns Initial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BuildLandBusiness;
using Valnomex.DataAccess;
using BuildLandBusiness.LAND_DEVEL;
using System.Text.RegularExpressions;

namespace BuildDevelop
{
    /// <summary>
    /// 土地平整工程
    /// </summary>
    public partial class Land_Neta_Pro : BaseForm
    {
        /// <summary>
        /// Project key used to load, save and export rows; the parameterless constructor leaves it
        /// null.
        /// </summary>
        String id;
        DictionaryServices dictionary = new DictionaryServices();
        /// <summary>
        /// Combo source for work types, read from the NA_CHILD_NAME column.
        /// </summary>
        DataTable dtType;
        /// <summary>
        /// Grid source; once Initial has run, its last row is the subtotal row, and new rows are
        /// inserted in front of it.
        /// </summary>
        DataTable dtData;
        Land_NetaServices land_neta = new Land_NetaServices();

        /// <summary>
        /// Accepts an optional minus sign, one or more digits, an optional dot and more digits, so
        /// "12", "-3.5" and "7." match but ".5" and "" do not. .NET \d also matches non-ASCII
        /// digits such as full-width ones, so callers pair it with IsDBC.
        /// </summary>
        Regex reg1 = new Regex("^[-]?\\d+[.]?\\d*$");

        public Land_Neta_Pro()
        {
            InitializeComponent();
        }

        public Land_Neta_Pro(String pid)
        {
            // The id is set before InitializeComponent, so it is already in place when the Load
            // handler runs Initial.
            this.id = pid;

            InitializeComponent();
        }

        private void Land_Neta_Pro_Load(object sender, EventArgs e)
        {
            Initial();
        }

        private void Initial()
        {
            // Columns are bound through their DataPropertyName, so no extra columns are generated
            // from dtData's schema.
            this.dgvLand_Neta.AutoGenerateColumns = false;
            this.dtType = dictionary.GetLand_Neta();
            this.dtData = land_neta.GetData(this.id);

            // With sorting off, grid row i stays at dtData row i, which the delete handler and the
            // Sort numbering in btnAdd_Click rely on.
            for (int i = 0; i < dgvLand_Neta.Columns.Count; i++)
            {
                this.dgvLand_Neta.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            if (this.dtData.Rows.Count == 0)
            {
                // When the project has no stored rows, the result of the parameterless GetData is
                // bound instead, so the grid still has a table with the expected columns.
                this.dtData = land_neta.GetData();
            }
            // The subtotal row has only Pro_Type set. Its area and cost are filled in by
            // InitialHJ, and SaveData never stores it.
            DataRow dr1 = this.dtData.NewRow();

            dr1["Pro_Type"] = "小计";
            this.dtData.Rows.Add(dr1);
            this.dgvLand_Neta.DataSource = this.dtData;
            this.cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
            this.cbmPro_Type.DataSource = this.dtType;

            // Count - 1 skips the subtotal row, so it gets no delete button.
            for (int i = 0; i < dgvLand_Neta.Rows.Count - 1; i++)
            {
                DataGridViewButtonCell btnCol = new DataGridViewButtonCell();
                btnCol.Value = " 删 除 ";

                dgvLand_Neta.Rows[i].Cells["colDo"] = btnCol;
            }

            InitialHJ();

            // Makes the subtotal row read-only so its totals can only be changed by code.
            dgvLand_Neta.Rows[dgvLand_Neta.Rows.Count - 1].ReadOnly = true;

            lblTitle.Left = (this.Width - lblTitle.Width) / 2;

            // Clears BaseForm's change flag, because loading the data counts as no user edit.
            this.IsChangeData = false;
        }

        /// <summary>
        /// Sums the area and cost of every data row into the subtotal row. Cells that are empty or
        /// fail reg1 are skipped, so the rows 2, "abc" and 3.5 total 5.5. Each total is rounded to
        /// 4 places.
        /// </summary>
        private void InitialHJ()
        {
            try
            {
                double area = 0;
                double money = 0;
                for (int i = 0; i < dgvLand_Neta.Rows.Count - 1; i++)
                {
                    // EditedFormattedValue is read so that text still being typed into a cell is
                    // counted.
                    if (!String.IsNullOrEmpty(dgvLand_Neta.Rows[i].Cells["Pro_Area"].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvLand_Neta.Rows[i].Cells["Pro_Area"].EditedFormattedValue.ToString()))
                    {
                        double am = Convert.ToDouble(dgvLand_Neta.Rows[i].Cells["Pro_Area"].EditedFormattedValue.ToString());
                        area += am;
                    }

                    if (!String.IsNullOrEmpty(dgvLand_Neta.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()) && reg1.IsMatch(dgvLand_Neta.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString()))
                    {
                        double mo = Convert.ToDouble(dgvLand_Neta.Rows[i].Cells["Pro_Money"].EditedFormattedValue.ToString());
                        money += mo;
                    }
                }
                this.dgvLand_Neta.Rows[this.dgvLand_Neta.Rows.Count - 1].Cells["Pro_Area"].Value = Math.Round(area, 4);
                this.dgvLand_Neta.Rows[this.dgvLand_Neta.Rows.Count - 1].Cells["Pro_Money"].Value = Math.Round(money, 4);
                // Per-mu investment is only ever computed, so the whole column is locked here.
                this.dgvLand_Neta.Columns["Pro_MJTZ"].ReadOnly = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override bool SaveData()
        {
            // One data-access object carries the delete, the read and the update, and is closed
            // with true on success or false on failure.
            IDataAccess da = SysParams.AccessConnection(true);

            #region 验证输入格式是否都是数字，是否成功
            // Only the current cell is checked here, because it can still hold uncommitted text.
            // Other cells already passed dgvLand_Neta_CellValidating when focus left them.
            String ColName = this.dgvLand_Neta.Columns[this.dgvLand_Neta.CurrentCell.ColumnIndex].Name.ToUpper();
            if (ColName == "PRO_AREA" || ColName == "PRO_MONEY" || ColName == "PRO_MJTZ")
            {
                String cellValue = this.dgvLand_Neta.Rows[this.dgvLand_Neta.CurrentCell.RowIndex].Cells[this.dgvLand_Neta.CurrentCell.ColumnIndex].EditedFormattedValue.ToString();
                // The value passes when it is empty or numeric, and also all ASCII; full-width
                // digits fail the ASCII test.
                if (!(String.IsNullOrEmpty(cellValue) || this.reg1.IsMatch(cellValue)) || !IsDBC(cellValue))
                {
                    MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.dgvLand_Neta.CancelEdit();
                    return false;
                }
            }
            #endregion

            try
            {
                #region 保存 DataRow tempRow
                // Commits the pending edit so that the Value reads below see it.
                this.dgvLand_Neta.EndEdit();
                // Stored rows for the project are deleted first, and the reloaded table is then
                // filled from the grid, so a save replaces the whole set.
                this.land_neta.DelDataByPid(this.id, da);
                DataTable tempdt = this.land_neta.GetData(this.id, da);
                // Count - 1 keeps the subtotal row out of storage.
                for (int i = 0; i < this.dgvLand_Neta.Rows.Count - 1; i++)
                {
                    DataRow drTemp = tempdt.NewRow();
                    for (int j = 0; j < this.dgvLand_Neta.ColumnCount; j++)
                    {
                        String ColumnName = this.dgvLand_Neta.Columns[j].Name;
                        if (ColumnName == "Pro_Id")
                        {
                            // Pro_Id is taken from the form, so every saved row belongs to this
                            // project.
                            drTemp[ColumnName] = this.id;
                        }
                        else if (ColumnName == "IDD")
                        {
                            // Each save writes a new GUID into ID for every row, so stored IDs
                            // change on each save.
                            drTemp["ID"] = Guid.NewGuid().ToString();
                        }
                        else if (tempdt.Columns.Contains(ColumnName))
                        {
                            // Grid columns with no matching table column, such as colDo, are
                            // skipped.
                            drTemp[ColumnName] = this.dgvLand_Neta.Rows[i].Cells[ColumnName].Value;
                        }
                    }
                    tempdt.Rows.Add(drTemp);
                }
                land_neta.Update(tempdt, da);

                da.Close(true);
                // Initial reloads the saved rows and rebuilds the subtotal row and the buttons.
                Initial();
                this.IsChangeData = false;
                return true;
                #endregion
            }
            catch
            {
                da.Close(false);

                throw;
            }
        }

        /// <summary>
        /// 列发生改变时
        /// </summary>
        private void dgvLand_Neta_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Also reached from CellEndEdit with an args object holding only the row and column
            // indices, which is all this method reads.
            String cellValue = this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
            String colName = this.dgvLand_Neta.Columns[e.ColumnIndex].Name;
            try
            {
                // Depends on the column order Pro_Area, Pro_Money, Pro_MJTZ: cost is read at +1
                // and per-mu investment is written at +2.
                if (colName == "Pro_Area")
                {
                    double Inv_Area = 0;
                    // Per-mu investment is cost divided by area, rounded to 4 places: area 2.5 and
                    // cost 10 give 4. A zero or non-numeric input writes 0 instead, which avoids
                    // dividing by zero.
                    if (this.reg1.IsMatch(this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].EditedFormattedValue.ToString()) && this.reg1.IsMatch(cellValue) && Convert.ToDouble(cellValue) != 0)
                    {
                        double areaD = Convert.ToDouble(cellValue);
                        double moneyD = Convert.ToDouble(this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].EditedFormattedValue);
                        double AMJTZ = Math.Round(moneyD / areaD, 4);
                        this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = AMJTZ;// //亩均投资=投资/面积
                    }
                    else
                    {
                        this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = 0;
                    }
                    // Recomputes the area total over all data rows, not only the edited row.
                    for (int i = 0; i < this.dgvLand_Neta.Rows.Count - 1; i++)
                    {
                        String temp = this.dgvLand_Neta.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                        if (!String.IsNullOrEmpty(temp) && reg1.IsMatch(temp))
                        {
                            double tempD = Convert.ToDouble(temp);
                            Inv_Area = Inv_Area + tempD; //面积汇总
                        }
                    }
                    this.dgvLand_Neta.Rows[this.dgvLand_Neta.Rows.Count - 1].Cells[e.ColumnIndex].Value = Math.Round(Inv_Area, 4); //面积汇总
                }
                else if (colName == "Pro_Money")
                {
                    double Inv_Area = 0;
                    // Reads the area one column to the left. A zero area again leads to 0 rather
                    // than a division.
                    String SJGCL = this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].EditedFormattedValue.ToString();
                    if (this.reg1.IsMatch(SJGCL) && this.reg1.IsMatch(cellValue) && Convert.ToDouble(SJGCL) != 0)
                    {
                        double moneyD = Convert.ToDouble(cellValue);
                        double areaD = Convert.ToDouble(this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].EditedFormattedValue);
                        double AMJTZ = Math.Round(moneyD / areaD, 4);
                        this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = AMJTZ; //计算亩均投资
                    }
                    else
                    {
                        this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = 0;
                    }
                    // Recomputes the cost total over all data rows, skipping the subtotal row.
                    for (int i = 0; i < this.dgvLand_Neta.Rows.Count - 1; i++)
                    {
                        String temp = this.dgvLand_Neta.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                        if (!String.IsNullOrEmpty(temp) && reg1.IsMatch(temp))
                        {
                            double tempD = Convert.ToDouble(temp);
                            Inv_Area = Inv_Area + tempD;
                        }
                    }                  
                    this.dgvLand_Neta.Rows[this.dgvLand_Neta.Rows.Count - 1].Cells[e.ColumnIndex].Value = Math.Round(Inv_Area, 4); //投资金额汇总
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A duplicate is a work type whose text equals that of an existing data row, so
                // each type can be added only once.
                for (int i = 0; i < dgvLand_Neta.Rows.Count - 1; i++)
                {
                    if (cbmPro_Type.Text == dgvLand_Neta.Rows[i].Cells["Pro_Type"].EditedFormattedValue.ToString())
                    {
                        MessageBox.Show("已经存在，不能重复添加！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // A new dictionary table is fetched so that the combo can be rebound to it below,
                // which resets its selection.
                DataTable dict = dictionary.GetLand_Neta();

                DataRow dr = this.dtData.NewRow();
                dr["ID"] = Guid.NewGuid().ToString();
                dr["Pro_Type"] = this.cbmPro_Type.Text;
                double temp1 = 0;
                // A failed TryParse leaves 0, so empty or invalid boxes add zeros.
                double.TryParse(this.txtArea.Text, out temp1);
                dr["Pro_Area"] = temp1;
                double temp2 = 0;
                double.TryParse(this.txtMoney.Text, out temp2);
                dr["Pro_Money"] = temp2;
                double temp3 = 0;
                double.TryParse(this.txtMJTZ.Text, out temp3);
                dr["Pro_MJTZ"] = temp3;
                // A count of one means only the subtotal row exists, so numbering starts at 1.
                // Otherwise the row just above the subtotal gives the next number, e.g. Sort 3
                // there gives 4.
                if (this.dtData.Rows.Count == 1)
                {
                    dr["Sort"] = 1;
                }
                else
                {
                    int i = Convert.ToInt32(this.dtData.Rows[this.dtData.Rows.Count - 2]["Sort"].ToString());
                    dr["Sort"] = i + 1;
                }

                // Inserting at Count - 1 keeps the subtotal row last.
                this.dtData.Rows.InsertAt(dr, this.dtData.Rows.Count - 1);
                dgvLand_Neta.Rows[dgvLand_Neta.Rows.Count - 2].ReadOnly = false;//Mono 把新行追加在表格末尾，只读标记留在了新行上
                dgvLand_Neta.Rows[dgvLand_Neta.Rows.Count - 1].ReadOnly = true;

                this.cbmPro_Type.Text = "";
                this.txtArea.Text = "";
                this.txtMJTZ.Text = "";
                this.txtMoney.Text = "";

                this.cbmPro_Type.DisplayMember = "NA_CHILD_NAME";
                this.cbmPro_Type.DataSource = dict;

                // Rows created after Initial have plain text cells in colDo, so button cells are
                // set again on every data row.
                for (int i = 0; i < dgvLand_Neta.Rows.Count - 1; i++)
                {
                    DataGridViewButtonCell btnCol = new DataGridViewButtonCell();
                    btnCol.Value = " 删 除 ";

                    dgvLand_Neta.Rows[i].Cells["colDo"] = btnCol;
                }
                InitialHJ();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Computes per-mu investment live from the upper input boxes. Money/area is rounded to 6
        /// places here but to 4 in txtMoney_TextChanged.
        /// </summary>
        private void txtArea_TextChanged(object sender, EventArgs e)
        {
            if (this.txtArea.Text.Trim() == "0")
            {
                this.txtMJTZ.Text = "";
            }
            else if (!String.IsNullOrEmpty(this.txtArea.Text) && !this.reg1.IsMatch(this.txtArea.Text) || !IsDBC(this.txtArea.Text))
            {
                MessageBox.Show("面积必须是大于零的数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtArea.Text = "";
            }
            else if (!String.IsNullOrEmpty(this.txtArea.Text) && !String.IsNullOrEmpty(this.txtMoney.Text) && this.txtArea.Text != "0")
            {
                if (this.reg1.IsMatch(this.txtArea.Text) && this.reg1.IsMatch(this.txtMoney.Text))
                {
                    double amjtz = Math.Round(Convert.ToDouble(this.txtMoney.Text) / Convert.ToDouble(this.txtArea.Text), 6);
                    this.txtMJTZ.Text = amjtz.ToString();
                }
                else if (this.reg1.IsMatch(this.txtArea.Text))
                {
                    this.txtMJTZ.Text = "";
                }
            }
        }

        /// <summary>
        /// Checks the cost box and recomputes per-mu investment when both boxes are non-empty and
        /// area is not "0".
        /// </summary>
        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.txtMoney.Text) && !this.reg1.IsMatch(this.txtMoney.Text) || !IsDBC(this.txtMoney.Text))
            {
                MessageBox.Show("工程施工费必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtMoney.Text = "";
            }
            else if (!String.IsNullOrEmpty(this.txtArea.Text) && !String.IsNullOrEmpty(this.txtMoney.Text) && this.txtArea.Text != "0")
            {
                if (this.reg1.IsMatch(this.txtArea.Text) && this.reg1.IsMatch(this.txtMoney.Text))
                {
                    double amjtz = Math.Round(Convert.ToDouble(this.txtMoney.Text) / Convert.ToDouble(this.txtArea.Text), 4);
                    this.txtMJTZ.Text = amjtz.ToString();
                }
                else if (this.reg1.IsMatch(this.txtArea.Text))
                {
                    this.txtMJTZ.Text = "";
                }
            }
            else if (this.txtArea.Text == "0")
            {
                MessageBox.Show("面积必须是大于零的数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtArea.Text = "";
            }
        }

        /// <summary>
        /// 列内容点击事件
        /// </summary>
        private void dgvLand_Neta_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the delete buttons of data rows do anything; headers (row -1) and the
            // subtotal row are ignored.
            String colName = this.dgvLand_Neta.Columns[e.ColumnIndex].Name;
            if (e.RowIndex >= 0)
            {
                if (colName == "colDo" && e.RowIndex != this.dgvLand_Neta.Rows.Count - 1)
                {
                    if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The row is deleted from storage at once by its ID, outside SaveData's
                        // session. It is then removed from dtData at the same index, relying on
                        // grid and table row order matching.
                        String idd = this.dgvLand_Neta.Rows[e.RowIndex].Cells["IDD"].Value.ToString();
                        this.land_neta.DelData(idd);

                        this.dtData.Rows.Remove(this.dtData.Rows[e.RowIndex]);
                        InitialHJ();
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Maps the exported column names to the headers the export form shows; the hidden ID,
            // Sort and Pro_Id columns are not listed.
            Dictionary<String, String> dictHead = new Dictionary<String, String>();
            dictHead.Add("Pro_Type", "工程类别");
            dictHead.Add("Pro_Area", "面积（亩）");
            dictHead.Add("Pro_Money", "工程施工费（万元）");
            dictHead.Add("Pro_MJTZ", "亩均投资（万元/亩）");

            ExportExcl frm = new ExportExcl("土地平整工程", dgvLand_Neta, dictHead, id);
            frm.ShowDialog();
        }

        /// <summary>
        /// Applies the same numeric and ASCII rule as SaveData when a numeric cell loses focus.
        /// Setting e.Cancel keeps focus in the cell, CancelEdit restores its previous value, and
        /// exceptions are swallowed.
        /// </summary>
        private void dgvLand_Neta_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                String ColName = this.dgvLand_Neta.Columns[e.ColumnIndex].Name.ToUpper();
                if (ColName == "PRO_AREA" || ColName == "PRO_MONEY" || ColName == "PRO_MJTZ")
                {
                    String cellValue = this.dgvLand_Neta.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if (!String.IsNullOrEmpty(cellValue) && !this.reg1.IsMatch(cellValue) || !IsDBC(cellValue))
                    {
                        MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        this.dgvLand_Neta.CancelEdit();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断字符串是否全部为半角（单字节）字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsDBC(string str)
        {
            // In UTF-8 only characters U+0000 to U+007F take one byte, so the byte count equals
            // the length only when every character is ASCII. "12" gives 2 and 2, and "１２" gives 6
            // and 2. An empty string yields true.
            UTF8Encoding utf8 = new UTF8Encoding();

            int byteCount = utf8.GetByteCount(str);

            int length = str.Length;

            if (length == byteCount)
            {
                return true;
            }
            return false;
        }
    }
}
