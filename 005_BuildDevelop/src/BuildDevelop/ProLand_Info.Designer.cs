namespace BuildDevelop
{
    partial class ProLand_Info
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLand_Info = new System.Windows.Forms.DataGridView();
            this.IDD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDo = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnExcl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLand_Info
            // 
            this.dgvLand_Info.AllowUserToAddRows = false;
            this.dgvLand_Info.AllowUserToResizeColumns = false;
            this.dgvLand_Info.AllowUserToResizeRows = false;
            this.dgvLand_Info.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLand_Info.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLand_Info.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLand_Info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLand_Info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDD,
            this.colDo,
            this.Sort,
            this.Pro_Name,
            this.Pro_Value,
            this.Pro_Id});
            this.dgvLand_Info.GridColor = System.Drawing.Color.Gray;
            this.dgvLand_Info.Location = new System.Drawing.Point(12, 96);
            this.dgvLand_Info.MultiSelect = false;
            this.dgvLand_Info.Name = "dgvLand_Info";
            this.dgvLand_Info.RowHeadersVisible = false;
            this.dgvLand_Info.RowTemplate.Height = 23;
            this.dgvLand_Info.Size = new System.Drawing.Size(772, 511);
            this.dgvLand_Info.TabIndex = 0;
            this.dgvLand_Info.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLand_Info_CellContentClick);
            // 
            // IDD
            // 
            this.IDD.DataPropertyName = "ID";
            this.IDD.HeaderText = "ID";
            this.IDD.Name = "IDD";
            this.IDD.Visible = false;
            // 
            // colDo
            // 
            this.colDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDo.HeaderText = "操作";
            this.colDo.Name = "colDo";
            this.colDo.Text = " 删 除 ";
            this.colDo.UseColumnTextForButtonValue = true;
            this.colDo.Width = 80;
            // 
            // Sort
            // 
            this.Sort.DataPropertyName = "Sort";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Sort.DefaultCellStyle = dataGridViewCellStyle2;
            this.Sort.HeaderText = "序号";
            this.Sort.Name = "Sort";
            this.Sort.ReadOnly = true;
            // 
            // Pro_Name
            // 
            this.Pro_Name.DataPropertyName = "Pro_Name";
            this.Pro_Name.HeaderText = "基本信息项";
            this.Pro_Name.Name = "Pro_Name";
            // 
            // Pro_Value
            // 
            this.Pro_Value.DataPropertyName = "Pro_Value";
            this.Pro_Value.FillWeight = 200F;
            this.Pro_Value.HeaderText = "内容";
            this.Pro_Value.Name = "Pro_Value";
            // 
            // Pro_Id
            // 
            this.Pro_Id.DataPropertyName = "Pro_Id";
            this.Pro_Id.HeaderText = "项目ID";
            this.Pro_Id.Name = "Pro_Id";
            this.Pro_Id.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(317, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(156, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "项目基本信息表";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(584, 64);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnExcl
            // 
            this.btnExcl.BackColor = System.Drawing.Color.Transparent;
            this.btnExcl.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExcl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcl.FlatAppearance.BorderSize = 0;
            this.btnExcl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcl.Location = new System.Drawing.Point(665, 64);
            this.btnExcl.Name = "btnExcl";
            this.btnExcl.Size = new System.Drawing.Size(75, 23);
            this.btnExcl.TabIndex = 25;
            this.btnExcl.Text = "导出Excl";
            this.btnExcl.UseVisualStyleBackColor = false;
            this.btnExcl.Click += new System.EventHandler(this.btnExcl_Click);
            // 
            // ProLand_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 619);
            this.Controls.Add(this.btnExcl);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvLand_Info);
            this.Name = "ProLand_Info";
            this.Text = "项目基本信息表";
            this.Load += new System.EventHandler(this.ProLand_Info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLand_Info;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnExcl;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDD;
        private System.Windows.Forms.DataGridViewButtonColumn colDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Id;
    }
}
