namespace BuildDevelop
{
    partial class Land_Adjuest
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Land_Adjuest));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvAdjuest = new RowMergeView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frist_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Second_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Third_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Adjust_Top = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Adjust_Last = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Areac_Change = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjuest)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(294, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(240, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "项目土地利用调整情况表";
            // 
            // dgvAdjuest
            // 
            this.dgvAdjuest.AllowUserToAddRows = false;
            this.dgvAdjuest.AllowUserToResizeColumns = false;
            this.dgvAdjuest.AllowUserToResizeRows = false;
            this.dgvAdjuest.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAdjuest.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAdjuest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAdjuest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdjuest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Frist_Type,
            this.Second_Type,
            this.Third_type,
            this.Adjust_Top,
            this.Adjust_Last,
            this.Areac_Change,
            this.Pro_Id,
            this.Sort});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAdjuest.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAdjuest.Location = new System.Drawing.Point(12, 72);
            this.dgvAdjuest.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvAdjuest.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvAdjuest.MergeColumnNames")));
            this.dgvAdjuest.Name = "dgvAdjuest";
            this.dgvAdjuest.RowHeadersVisible = false;
            this.dgvAdjuest.RowTemplate.Height = 23;
            this.dgvAdjuest.Size = new System.Drawing.Size(791, 527);
            this.dgvAdjuest.TabIndex = 0;
            this.dgvAdjuest.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvAdjuest_CellParsing);
            this.dgvAdjuest.CellEndEdit += delegate(object s, System.Windows.Forms.DataGridViewCellEventArgs e) { this.dgvAdjuest_CellParsing(s, new System.Windows.Forms.DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, null, null, null)); };//Mono 不引发 CellParsing
            this.dgvAdjuest.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAdjuest_CellFormatting);
            this.dgvAdjuest.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvAdjuest_CellValidating);
            this.dgvAdjuest.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvAdjuest_CellPainting);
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
            this.Frist_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Frist_Type.DataPropertyName = "Frist_Type";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Frist_Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.Frist_Type.HeaderText = "一级类";
            this.Frist_Type.Name = "Frist_Type";
            this.Frist_Type.Width = 140;
            // 
            // Second_Type
            // 
            this.Second_Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Second_Type.DataPropertyName = "Second_Type";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Second_Type.DefaultCellStyle = dataGridViewCellStyle4;
            this.Second_Type.HeaderText = "二级类";
            this.Second_Type.Name = "Second_Type";
            this.Second_Type.Width = 140;
            // 
            // Third_type
            // 
            this.Third_type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Third_type.DataPropertyName = "Third_type";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Third_type.DefaultCellStyle = dataGridViewCellStyle5;
            this.Third_type.HeaderText = "三级类";
            this.Third_type.Name = "Third_Type";
            this.Third_type.Width = 140;
            // 
            // Adjust_Top
            // 
            this.Adjust_Top.DataPropertyName = "Adjust_Top";
            this.Adjust_Top.HeaderText = "整理前";
            this.Adjust_Top.Name = "Adjust_Top";
            // 
            // Adjust_Last
            // 
            this.Adjust_Last.DataPropertyName = "Adjust_Last";
            this.Adjust_Last.HeaderText = "整理后";
            this.Adjust_Last.Name = "Adjust_Last";
            // 
            // Areac_Change
            // 
            this.Areac_Change.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Areac_Change.DataPropertyName = "Areac_Change";
            this.Areac_Change.HeaderText = "面积增减（+、-）";
            this.Areac_Change.Name = "Areac_Change";
            this.Areac_Change.ReadOnly = true;
            this.Areac_Change.Width = 80;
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
            this.btnExcl.Location = new System.Drawing.Point(728, 43);
            this.btnExcl.Name = "btnExcl";
            this.btnExcl.Size = new System.Drawing.Size(75, 23);
            this.btnExcl.TabIndex = 31;
            this.btnExcl.Text = "导出Excl";
            this.btnExcl.UseVisualStyleBackColor = false;
            this.btnExcl.Click += new System.EventHandler(this.btnExcl_Click);
            // 
            // Land_Adjuest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(815, 611);
            this.Controls.Add(this.btnExcl);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvAdjuest);
            this.Name = "Land_Adjuest";
            this.Text = "Land_Adjuest";
            this.Load += new System.EventHandler(this.Land_Adjuest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdjuest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RowMergeView dgvAdjuest;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frist_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Second_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Third_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Adjust_Top;
        private System.Windows.Forms.DataGridViewTextBoxColumn Adjust_Last;
        private System.Windows.Forms.DataGridViewTextBoxColumn Areac_Change;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.Button btnExcl;
    }
}
