namespace BuildDevelop.lAND_MR
{
    partial class LAND_TK_COORD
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
            this.dgvPnt = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDo = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PNT_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X_COORD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y_COORD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KT_TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KT_KIND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPnt)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPnt
            // 
            this.dgvPnt.AllowUserToResizeRows = false;
            this.dgvPnt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPnt.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPnt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPnt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPnt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.colDo,
            this.PNT_NO,
            this.X_COORD,
            this.Y_COORD,
            this.KT_TYPE,
            this.KT_KIND});
            this.dgvPnt.Location = new System.Drawing.Point(12, 90);
            this.dgvPnt.MultiSelect = false;
            this.dgvPnt.Name = "dgvPnt";
            this.dgvPnt.RowHeadersVisible = false;
            this.dgvPnt.RowTemplate.Height = 23;
            this.dgvPnt.Size = new System.Drawing.Size(777, 526);
            this.dgvPnt.TabIndex = 0;
            this.dgvPnt.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPnt_CellContentClick);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            // 
            // colDo
            // 
            this.colDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDo.HeaderText = "操作";
            this.colDo.Name = "colDo";
            this.colDo.Text = " 删 除 ";
            this.colDo.UseColumnTextForButtonValue = true;
            this.colDo.Width = 80;
            // 
            // PNT_NO
            // 
            this.PNT_NO.DataPropertyName = "PNT_NO";
            this.PNT_NO.HeaderText = "点号";
            this.PNT_NO.Name = "PNT_NO";
            this.PNT_NO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // X_COORD
            // 
            this.X_COORD.DataPropertyName = "X_COORD";
            this.X_COORD.HeaderText = "X坐标";
            this.X_COORD.Name = "X_COORD";
            this.X_COORD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Y_COORD
            // 
            this.Y_COORD.DataPropertyName = "Y_COORD";
            this.Y_COORD.HeaderText = "Y坐标";
            this.Y_COORD.Name = "Y_COORD";
            this.Y_COORD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // KT_TYPE
            // 
            this.KT_TYPE.DataPropertyName = "KT_TYPE";
            this.KT_TYPE.HeaderText = "类型";
            this.KT_TYPE.Name = "KT_TYPE";
            this.KT_TYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // KT_KIND
            // 
            this.KT_KIND.DataPropertyName = "KT_KIND";
            this.KT_KIND.HeaderText = "种类";
            this.KT_KIND.Name = "KT_KIND";
            this.KT_KIND.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(230, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(340, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "压覆矿产项目影响区范围坐标表";
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Location = new System.Drawing.Point(692, 60);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入坐标";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // LAND_TK_COORD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 628);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvPnt);
            this.Name = "LAND_TK_COORD";
            this.Text = "LAND_TK_COORD";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvPnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewButtonColumn colDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PNT_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn X_COORD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y_COORD;
        private System.Windows.Forms.DataGridViewTextBoxColumn KT_TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn KT_KIND;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnImport;
    }
}
