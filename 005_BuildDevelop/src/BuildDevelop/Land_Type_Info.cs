/*
 * Shows one project's land-type detail rows in an editable grid, keeps a totals row at the bottom,
 * and writes edits back through land_type. Initial loads the rows, appends the totals row, sums
 * the Area column into it and sets up the grid. It runs from the ID constructor and again on Load,
 * and SaveData calls it after writing so the grid is rebound to fresh data. CellValidating and
 * SaveData both reject Area text that fails reg1 or IsDBC. CellParsing, also driven from
 * CellEndEdit, recomputes the total after each Area edit, while CellFormatting and CellPainting
 * restyle repeated type labels and the totals row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BuildLandBusiness.LAND_DEVEL;
using System.Text.RegularExpressions;

namespace BuildDevelop
{
    public class Land_Type_Info : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;
        private RowMergeView dgvLand_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frist_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Second_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Third_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area;
        private System.Windows.Forms.DataGridViewTextBoxColumn Romark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.Button btnExcl;

        /// <summary>
        /// Row index carried between CellFormatting calls: it is set when a first-type cell matches
        /// the one below, so the next row's first-type cell also gets a white background, and it is
        /// cleared once used.
        /// </summary>
        int? nextrow = null;
        /// <summary>
        /// Column index carried between CellFormatting calls, set from the second-type column when
        /// that cell matches its right-hand neighbour.
        /// </summary>
        int? nextcol = null;
        string PID = null;//项目ID
        /// <summary>
        /// Data access object that supplies the rows and receives the updated table in SaveData.
        /// </summary>
        land_type landtype = new land_type();

        /// <summary>
        /// Accepts an optional minus sign, one or more digits, then an optional dot and more
        /// digits: "12", "-3.5" and "7." match, while ".5", "1e3" and "" do not. In .NET, \d also
        /// matches full-width digits, which IsDBC rejects separately.
        /// </summary>
        Regex reg1 = new Regex(@"^[-]?\d+[.]?\d*$");

        public Land_Type_Info()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PID is assigned before Initial runs because Initial loads the project's rows with it.
        /// </summary>
        public Land_Type_Info(string ID)
        {
            PID = ID;
            InitializeComponent();
            Initial();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvLand_Type = new RowMergeView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frist_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Second_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Third_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Romark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Type)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(288, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(282, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "项目区不参与整理地类明细表";
            // 
            // dgvLand_Type
            // 
            this.dgvLand_Type.AllowUserToAddRows = false;
            this.dgvLand_Type.AllowUserToResizeColumns = false;
            this.dgvLand_Type.AllowUserToResizeRows = false;
            this.dgvLand_Type.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLand_Type.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLand_Type.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLand_Type.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLand_Type.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Frist_Type,
            this.Second_Type,
            this.Third_Type,
            this.Area,
            this.Romark,
            this.Pro_Id,
            this.Sort});
            this.dgvLand_Type.Location = new System.Drawing.Point(12, 71);
            this.dgvLand_Type.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvLand_Type.MergeColumnNames = new System.Collections.Generic.List<string>();
            this.dgvLand_Type.Name = "dgvLand_Type";
            this.dgvLand_Type.RowHeadersVisible = false;
            this.dgvLand_Type.RowTemplate.Height = 23;
            this.dgvLand_Type.Size = new System.Drawing.Size(790, 525);
            this.dgvLand_Type.TabIndex = 9;
            this.dgvLand_Type.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvLand_Type_CellParsing);
            this.dgvLand_Type.CellEndEdit += delegate(object s, System.Windows.Forms.DataGridViewCellEventArgs e) { this.dgvLand_Type_CellParsing(s, new System.Windows.Forms.DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, null, null, null)); };//Mono 不引发 CellParsing
            this.dgvLand_Type.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLand_Type_CellFormatting);
            this.dgvLand_Type.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLand_Type_CellValidating);
            this.dgvLand_Type.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvLand_Type_CellPainting);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Frist_Type
            // 
            this.Frist_Type.DataPropertyName = "Frist_Type";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Frist_Type.DefaultCellStyle = dataGridViewCellStyle2;
            this.Frist_Type.HeaderText = "一级类";
            this.Frist_Type.Name = "Frist_Type";
            // 
            // Second_Type
            // 
            this.Second_Type.DataPropertyName = "Second_Type";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Second_Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.Second_Type.HeaderText = "二级类";
            this.Second_Type.Name = "Second_Type";
            // 
            // Third_Type
            // 
            this.Third_Type.DataPropertyName = "Third_Type";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Third_Type.DefaultCellStyle = dataGridViewCellStyle4;
            this.Third_Type.HeaderText = "三级类";
            this.Third_Type.Name = "Third_Type";
            // 
            // Area
            // 
            this.Area.DataPropertyName = "Area";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Area.DefaultCellStyle = dataGridViewCellStyle5;
            this.Area.HeaderText = "不参与整理面积";
            this.Area.Name = "Area";
            // 
            // Romark
            // 
            this.Romark.DataPropertyName = "Romark";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Romark.DefaultCellStyle = dataGridViewCellStyle6;
            this.Romark.HeaderText = "备注";
            this.Romark.Name = "Romark";
            // 
            // Pro_Id
            // 
            this.Pro_Id.DataPropertyName = "Pro_Id";
            this.Pro_Id.HeaderText = "项目ID";
            this.Pro_Id.Name = "Pro_Id";
            this.Pro_Id.Visible = false;
            // 
            // Sort
            // 
            this.Sort.DataPropertyName = "Sort";
            this.Sort.HeaderText = "排序";
            this.Sort.Name = "Sort";
            this.Sort.Visible = false;
            // 
            // btnExcl
            // 
            this.btnExcl.BackColor = System.Drawing.Color.Transparent;
            this.btnExcl.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExcl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcl.FlatAppearance.BorderSize = 0;
            this.btnExcl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcl.Location = new System.Drawing.Point(717, 42);
            this.btnExcl.Name = "btnExcl";
            this.btnExcl.Size = new System.Drawing.Size(75, 23);
            this.btnExcl.TabIndex = 31;
            this.btnExcl.Text = "导出Excl";
            this.btnExcl.UseVisualStyleBackColor = false;
            this.btnExcl.Click += new System.EventHandler(this.btnExcl_Click);
            // 
            // Land_Type_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(814, 611);
            this.Controls.Add(this.btnExcl);
            this.Controls.Add(this.dgvLand_Type);
            this.Controls.Add(this.lblTitle);
            this.Name = "Land_Type_Info";
            this.Text = "Land_Type_Info";
            this.Load += new System.EventHandler(this.Land_Type_Info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Type)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Initial()
        {
            this.dgvLand_Type.AutoGenerateColumns = false;

            for (int i = 0; i < this.dgvLand_Type.Columns.Count; i++)
            {
                this.dgvLand_Type.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // resutlTable is used only when the project query returns no rows; in that case the
            // grid shows that table instead, and SaveData later inserts new rows for the project.
            DataTable resutlTable = landtype.GetData();
            DataTable dt = landtype.GetData(PID);
            if (dt.Rows.Count > 0)
            {
                // The totals row is added to the bound table itself, so it is the grid's last row;
                // the loops here and in the other handlers stop at Rows.Count - 1 to skip it.
                DataRow dr = dt.NewRow();
                dr["Frist_Type"] = "合计";
                dr["Second_Type"] = "合计";
                dr["Third_Type"] = "合计";
                dt.Rows.Add(dr);
                this.dgvLand_Type.DataSource = dt;
            }
            else
            {
                DataRow dr = resutlTable.NewRow();
                dr["Frist_Type"] = "合计";
                dr["Second_Type"] = "合计";
                dr["Third_Type"] = "合计";
                resutlTable.Rows.Add(dr);
                this.dgvLand_Type.DataSource = resutlTable;
            }

            // The totals row cannot be edited; its Area value is written only by code.
            this.dgvLand_Type.Rows[this.dgvLand_Type.Rows.Count - 1].ReadOnly = true;
            this.dgvLand_Type.ColumnHeadersHeight = 40;
            this.dgvLand_Type.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Registers the three type columns with RowMergeView's merge list and a spanning
            // header, then makes them read-only, so among the visible columns only Area and Romark
            // stay editable.
            dgvLand_Type.MergeColumnNames.Add("Frist_Type");
            dgvLand_Type.MergeColumnNames.Add("Second_Type");
            dgvLand_Type.MergeColumnNames.Add("Third_Type");
            dgvLand_Type.AddSpanHeader(1, 3, "土地分类");
            this.dgvLand_Type.Columns["Frist_Type"].ReadOnly = true;
            this.dgvLand_Type.Columns["Second_Type"].ReadOnly = true;
            this.dgvLand_Type.Columns["Third_Type"].ReadOnly = true;

            //面积统计
            double dblareasum = 0d;
            // Sums every data row's Area text that matches reg1, skipping blanks and non-numbers;
            // for example, 1.23456 and 2 give 3.23456, which rounds to 4 places as 3.2346.
            for (int i = 0; i < this.dgvLand_Type.Rows.Count - 1; i++)
            {
                string tdMj = this.dgvLand_Type.Rows[i].Cells["Area"].EditedFormattedValue.ToString();
                if (reg1.IsMatch(tdMj) && !string.IsNullOrEmpty(tdMj))
                {
                    dblareasum += Convert.ToDouble(tdMj);
                }
            }
            dblareasum = Math.Round(dblareasum, 4);
            this.dgvLand_Type.Rows[this.dgvLand_Type.Rows.Count - 1].Cells["Area"].Value = dblareasum;

            // Centres the title horizontally on the form.
            lblTitle.Left = (this.Width - lblTitle.Width) / 2;
            // Resets the inherited change flag after loading, so the loaded grid starts out as
            // unchanged.
            IsChangeData = false;
        }

        private void dgvLand_Type_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //添加合计
            if (e.RowIndex == this.dgvLand_Type.Rows.Count - 1)
            {
                // Only the first- and second-type cells of the last row are painted here; every
                // other cell uses default painting.
                if ((this.dgvLand_Type.Columns["Frist_Type"].Index == e.ColumnIndex && e.RowIndex >= 0) ||
                    (this.dgvLand_Type.Columns["Second_Type"].Index == e.ColumnIndex && e.RowIndex >= 0))
                {
                    using (Brush gridBrush = new SolidBrush(this.dgvLand_Type.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))
                        {
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            // When a cell's text equals its right-hand neighbour's, neither the
                            // divider nor the text is drawn, so the three total labels read as one
                            // merged cell whose text comes from the third-type column's normal
                            // painting.
                            if (e.Value.ToString() != this.dgvLand_Type.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                                if (e.Value != null)
                                {
                                    e.Graphics.DrawString((String)e.Value, e.CellStyle.Font, Brushes.Crimson, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                                }
                            }

                            // The bottom border is drawn in every case so the row stays closed off
                            // from below.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                        }
                        // Handled suppresses the default painting, which would otherwise draw over
                        // the custom cell.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Compares each first-type cell with the cell below it, and each second-type cell with the
        /// third-type cell to its right, giving matching cells a white background. The nextrow and
        /// nextcol fields carry that result into a later formatting call, so the outcome depends on
        /// the order in which cells are formatted.
        /// </summary>
        private void dgvLand_Type_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.dgvLand_Type.Columns["Frist_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (nextcol.HasValue && e.ColumnIndex == nextcol.Value)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = null;
                }
                if (nextrow.HasValue && e.RowIndex == nextrow.Value)
                {
                    e.CellStyle.BackColor = Color.White;
                    nextrow = null;
                }

                // The last row has no row below it to compare with.
                if (e.RowIndex != this.dgvLand_Type.RowCount - 1)
                {
                    if (e.Value.ToString() == this.dgvLand_Type.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                    {
                        e.CellStyle.BackColor = Color.White;
                        nextrow = e.RowIndex + 1;
                    }
                }
            }
            else if (this.dgvLand_Type.Columns["Second_Type"].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                if (e.Value.ToString() == this.dgvLand_Type.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value.ToString())
                {
                    e.CellStyle.BackColor = Color.White;
                    nextcol = e.ColumnIndex + 1;
                }
            }
        }

        /// <summary>
        /// The current cell's Area text is checked first; on bad input the edit is cancelled and
        /// false is returned before anything is written.
        /// </summary>
        public override bool SaveData()
        {
            string s_columnname = this.dgvLand_Type.Columns[this.dgvLand_Type.CurrentCell.ColumnIndex].Name.ToUpper();
            //获取输入栏位值
            if (s_columnname == "AREA")
            {
                string s_1 = this.dgvLand_Type.Rows[this.dgvLand_Type.CurrentCell.RowIndex].Cells[this.dgvLand_Type.CurrentCell.ColumnIndex].EditedFormattedValue.ToString();
                if ((!string.IsNullOrEmpty(s_1) && !reg1.IsMatch(s_1))||(!IsDBC(s_1))) //正整数、负整数、正浮点、负浮点
                {
                    MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.dgvLand_Type.CancelEdit();
                    return false;
                }
            }
            try
            {
                // EndEdit commits the pending cell value so the loops below read it.
                dgvLand_Type.EndEdit();
                DataTable dt = landtype.GetData(PID);
                // Existing rows are overwritten by position: grid row i goes to table row i, which
                // relies on the fresh query returning rows in the same order as the table the grid
                // was bound to.
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dgvLand_Type.Rows.Count - 1; i++)
                    {
                        for (int i2 = 0; i2 < this.dgvLand_Type.Columns.Count; i2++)
                        {
                            string name = this.dgvLand_Type.Columns[i2].Name.Trim();
                            if (name == "Pro_Id")
                            {
                                dt.Rows[i][name] = PID;
                            }
                            else if (name == "ID")
                            {
                                dt.Rows[i]["ID"] = this.dgvLand_Type.Rows[i].Cells["ID"].Value;
                            }
                            else if (dt.Columns.Contains(name))
                            {
                                dt.Rows[i][name] = this.dgvLand_Type.Rows[i].Cells[name].Value;
                            }
                        }
                    }
                    landtype.Update(dt);
                }
                else
                {
                    for (int i = 0; i < this.dgvLand_Type.Rows.Count - 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        for (int i2 = 0; i2 < this.dgvLand_Type.Columns.Count; i2++)
                        {
                            string name = this.dgvLand_Type.Columns[i2].Name.Trim();
                            if (name == "Pro_Id")
                            {
                                dr[name] = PID;
                            }
                            else if (name == "ID")
                            {
                                // New rows get a fresh GUID as ID and the current PID as Pro_Id.
                                dr["ID"] = Guid.NewGuid().ToString();
                            }
                            else if (dt.Columns.Contains(name))
                            {
                                dr[name] = this.dgvLand_Type.Rows[i].Cells[name].Value;
                            }
                        }
                        dt.Rows.Add(dr);
                    }
                    landtype.Update(dt);
                }
                // Reloading rebinds the grid to the stored data and rebuilds the totals row.
                Initial();
                IsChangeData = false;
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Recomputes the Area total on each Area edit. EditedFormattedValue is read so the cell
        /// still being edited contributes its typed text rather than its old value, and the rounded
        /// sum goes into the totals row.
        /// </summary>
        private void dgvLand_Type_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            //面积统计
            double dblareasum = 0d;
            if (this.dgvLand_Type.Columns[e.ColumnIndex].Name == "Area")
            {
                for (int i = 0; i < this.dgvLand_Type.Rows.Count - 1; i++)
                {
                    string tdMj = this.dgvLand_Type.Rows[i].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if (reg1.IsMatch(tdMj) && !string.IsNullOrEmpty(tdMj))
                    {
                        dblareasum += Convert.ToDouble(tdMj);
                    }
                }
                dblareasum = Math.Round(dblareasum, 4);
                this.dgvLand_Type.Rows[this.dgvLand_Type.Rows.Count - 1].Cells[e.ColumnIndex].Value = dblareasum;
            }
        }

        private void Land_Type_Info_Load(object sender, EventArgs e)
        {
            Initial();
        }

        private void btnExcl_Click(object sender, EventArgs e)
        {
            // Maps grid column names to the header text handed to ExportExcl; the hidden ID,
            // Pro_Id and Sort columns are not listed.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Frist_Type", "一级类");
            dic.Add("Second_Type", "二级类");
            dic.Add("Third_Type", "三级类");
            dic.Add("Area", "不参与整理面积");
            dic.Add("Romark", "整理后");
            ExportExcl exp = new ExportExcl("项目区不参与整理地类明细表", this.dgvLand_Type, dic, PID);
            exp.ShowDialog();
        }

        /// <summary>
        /// Applies the same Area check as SaveData when the user leaves a cell: Cancel keeps focus
        /// in the cell and CancelEdit restores its previous value. Any exception thrown here is
        /// swallowed.
        /// </summary>
        private void dgvLand_Type_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string s_columnname = this.dgvLand_Type.Columns[e.ColumnIndex].Name.ToUpper();
                //获取输入栏位值
                if (s_columnname == "AREA")
                {
                    string s_1 = this.dgvLand_Type.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
                    if ((!string.IsNullOrEmpty(s_1) && !reg1.IsMatch(s_1)) || (!IsDBC(s_1))) //正整数、负整数、正浮点、负浮点
                    {
                        MessageBox.Show("输入错误，请输入数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        this.dgvLand_Type.CancelEdit();
                    }
                }
            }
            catch { }
        }

        /// <summary> 
        /// 是否半角字符串(注意：不能分辨半角和数字半角)
        /// </summary> 
        /// <param name="str"></param> 
        /// <returns></returns> 
        public static bool IsDBC(string str)
        {
            // Compares the UTF-8 byte count with the character count; they are equal only when
            // every character is ASCII, at one byte each. "12.5" gives 4 and 4, so true;
            // full-width "１２" gives 6 bytes for 2 characters, so false. An empty string gives 0
            // and 0, so it counts as true.
            UTF8Encoding encoding = new UTF8Encoding();
            int byteCount = encoding.GetByteCount(str);
            int charCount = str.Length;
            if (charCount == byteCount)
            {
                return true;
            }
            else
                return false;
        }

    }
}
