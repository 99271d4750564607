namespace BuildDevelop
{
    partial class Land_Water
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvWater = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_SPEC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_TZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SUM_TJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtUnit = new BuildLandControlLibrary.TextBoxEx();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbmType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbmWay = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbmPro_Type = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPro_Num = new BuildLandControlLibrary.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPro_Money = new BuildLandControlLibrary.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPro_TZ = new BuildLandControlLibrary.TextBoxEx();
            this.btnExcl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWater)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvWater
            // 
            this.dgvWater.AllowUserToAddRows = false;
            this.dgvWater.AllowUserToResizeColumns = false;
            this.dgvWater.AllowUserToResizeRows = false;
            this.dgvWater.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWater.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWater.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWater.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWater.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.colDo,
            this.Pro_Name,
            this.Pro_Type,
            this.Pro_SPEC,
            this.Pro_Num,
            this.Pro_Unit,
            this.Pro_Money,
            this.Pro_TZ,
            this.SUM_TJ,
            this.Sort,
            this.Pro_Id});
            this.dgvWater.Location = new System.Drawing.Point(12, 116);
            this.dgvWater.MultiSelect = false;
            this.dgvWater.Name = "dgvWater";
            this.dgvWater.RowHeadersVisible = false;
            this.dgvWater.RowTemplate.Height = 23;
            this.dgvWater.Size = new System.Drawing.Size(777, 500);
            this.dgvWater.TabIndex = 0;
            this.dgvWater.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvWater_CellParsing);
            this.dgvWater.CellEndEdit += delegate(object s, System.Windows.Forms.DataGridViewCellEventArgs e) { this.dgvWater_CellParsing(s, new System.Windows.Forms.DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, null, null, null)); };//Mono 不引发 CellParsing
            this.dgvWater.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvWater_CellFormatting);
            this.dgvWater.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvWater_CellValidating);
            this.dgvWater.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvWater_CellPainting);
            this.dgvWater.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWater_CellContentClick);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // colDo
            // 
            this.colDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDo.HeaderText = "操作";
            this.colDo.Name = "colDo";
            this.colDo.Width = 80;
            // 
            // Pro_Name
            // 
            this.Pro_Name.DataPropertyName = "Pro_Name";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Name.DefaultCellStyle = dataGridViewCellStyle3;
            this.Pro_Name.HeaderText = "工程类别";
            this.Pro_Name.Name = "Pro_Name";
            this.Pro_Name.ReadOnly = true;
            // 
            // Pro_Type
            // 
            this.Pro_Type.DataPropertyName = "Pro_Type";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Type.DefaultCellStyle = dataGridViewCellStyle4;
            this.Pro_Type.HeaderText = "新建/整治";
            this.Pro_Type.Name = "Pro_Type";
            // 
            // Pro_SPEC
            // 
            this.Pro_SPEC.DataPropertyName = "Pro_SPEC";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_SPEC.DefaultCellStyle = dataGridViewCellStyle5;
            this.Pro_SPEC.HeaderText = "规格";
            this.Pro_SPEC.Name = "Pro_SPEC";
            this.Pro_SPEC.ReadOnly = true;
            // 
            // Pro_Num
            // 
            this.Pro_Num.DataPropertyName = "Pro_Num";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Num.DefaultCellStyle = dataGridViewCellStyle6;
            this.Pro_Num.HeaderText = "形象工程量";
            this.Pro_Num.Name = "Pro_Num";
            // 
            // Pro_Unit
            // 
            this.Pro_Unit.DataPropertyName = "Pro_Unit";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Unit.DefaultCellStyle = dataGridViewCellStyle7;
            this.Pro_Unit.HeaderText = "单位";
            this.Pro_Unit.Name = "Pro_Unit";
            this.Pro_Unit.ReadOnly = true;
            // 
            // Pro_Money
            // 
            this.Pro_Money.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Pro_Money.DataPropertyName = "Pro_Money";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Money.DefaultCellStyle = dataGridViewCellStyle8;
            this.Pro_Money.HeaderText = "工程施工费（万元）";
            this.Pro_Money.Name = "Pro_Money";
            // 
            // Pro_TZ
            // 
            this.Pro_TZ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Pro_TZ.DataPropertyName = "Pro_TZ";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_TZ.DefaultCellStyle = dataGridViewCellStyle9;
            this.Pro_TZ.HeaderText = "  单位投资  （万元/单位）";
            this.Pro_TZ.Name = "Pro_TZ";
            this.Pro_TZ.ReadOnly = true;
            this.Pro_TZ.Width = 110;
            // 
            // SUM_TJ
            // 
            this.SUM_TJ.DataPropertyName = "SUM_TJ";
            this.SUM_TJ.HeaderText = "统计用";
            this.SUM_TJ.Name = "SUM_TJ";
            this.SUM_TJ.Visible = false;
            // 
            // Sort
            // 
            this.Sort.DataPropertyName = "Sort";
            this.Sort.HeaderText = "排序";
            this.Sort.Name = "Sort";
            this.Sort.Visible = false;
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
            this.lblTitle.Location = new System.Drawing.Point(335, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(135, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "农田水利工程";
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = System.Drawing.Color.White;
            this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnit.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.txtUnit.Location = new System.Drawing.Point(87, 91);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.ReadOnly = true;
            this.txtUnit.Size = new System.Drawing.Size(100, 21);
            this.txtUnit.TabIndex = 31;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(598, 88);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(40, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "单位";
            // 
            // cbmType
            // 
            this.cbmType.BackColor = System.Drawing.Color.White;
            this.cbmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmType.FormattingEnabled = true;
            this.cbmType.Location = new System.Drawing.Point(467, 58);
            this.cbmType.Name = "cbmType";
            this.cbmType.Size = new System.Drawing.Size(99, 20);
            this.cbmType.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(416, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "规格";
            // 
            // cbmWay
            // 
            this.cbmWay.BackColor = System.Drawing.Color.White;
            this.cbmWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmWay.FormattingEnabled = true;
            this.cbmWay.Items.AddRange(new object[] {
            "新建",
            "整治"});
            this.cbmWay.Location = new System.Drawing.Point(289, 56);
            this.cbmWay.Name = "cbmWay";
            this.cbmWay.Size = new System.Drawing.Size(100, 20);
            this.cbmWay.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(211, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "新建/整治";
            // 
            // cbmPro_Type
            // 
            this.cbmPro_Type.BackColor = System.Drawing.Color.White;
            this.cbmPro_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmPro_Type.FormattingEnabled = true;
            this.cbmPro_Type.Location = new System.Drawing.Point(87, 56);
            this.cbmPro_Type.MaxDropDownItems = 30;
            this.cbmPro_Type.Name = "cbmPro_Type";
            this.cbmPro_Type.Size = new System.Drawing.Size(100, 20);
            this.cbmPro_Type.TabIndex = 24;
            this.cbmPro_Type.SelectedIndexChanged += new System.EventHandler(this.cbmPro_Type_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(28, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "工程类别";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(596, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "形象工程量";
            // 
            // txtPro_Num
            // 
            this.txtPro_Num.BackColor = System.Drawing.Color.White;
            this.txtPro_Num.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPro_Num.InputMode = BuildLandControlLibrary.InputModeEnum.Decimal;
            this.txtPro_Num.Location = new System.Drawing.Point(667, 50);
            this.txtPro_Num.Name = "txtPro_Num";
            this.txtPro_Num.Size = new System.Drawing.Size(100, 21);
            this.txtPro_Num.TabIndex = 31;
            this.txtPro_Num.TextChanged += new System.EventHandler(this.txtPro_Num_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(210, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "工程施工费";
            // 
            // txtPro_Money
            // 
            this.txtPro_Money.BackColor = System.Drawing.Color.White;
            this.txtPro_Money.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPro_Money.InputMode = BuildLandControlLibrary.InputModeEnum.Decimal;
            this.txtPro_Money.Location = new System.Drawing.Point(289, 91);
            this.txtPro_Money.Name = "txtPro_Money";
            this.txtPro_Money.Size = new System.Drawing.Size(100, 21);
            this.txtPro_Money.TabIndex = 31;
            this.txtPro_Money.TextChanged += new System.EventHandler(this.txtPro_Money_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(407, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "单位投资";
            // 
            // txtPro_TZ
            // 
            this.txtPro_TZ.BackColor = System.Drawing.Color.White;
            this.txtPro_TZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPro_TZ.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.txtPro_TZ.Location = new System.Drawing.Point(466, 91);
            this.txtPro_TZ.Name = "txtPro_TZ";
            this.txtPro_TZ.ReadOnly = true;
            this.txtPro_TZ.Size = new System.Drawing.Size(100, 21);
            this.txtPro_TZ.TabIndex = 31;
            // 
            // btnExcl
            // 
            this.btnExcl.BackColor = System.Drawing.Color.Transparent;
            this.btnExcl.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExcl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcl.FlatAppearance.BorderSize = 0;
            this.btnExcl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcl.Location = new System.Drawing.Point(692, 87);
            this.btnExcl.Name = "btnExcl";
            this.btnExcl.Size = new System.Drawing.Size(75, 23);
            this.btnExcl.TabIndex = 30;
            this.btnExcl.Text = "导出Excl";
            this.btnExcl.UseVisualStyleBackColor = false;
            this.btnExcl.Click += new System.EventHandler(this.btnExcl_Click);
            // 
            // Land_Water
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 628);
            this.Controls.Add(this.txtPro_Num);
            this.Controls.Add(this.txtPro_TZ);
            this.Controls.Add(this.txtPro_Money);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnExcl);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbmType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbmWay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbmPro_Type);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvWater);
            this.Name = "Land_Water";
            this.Text = "Land_Water";
            this.Load += new System.EventHandler(this.Land_Water_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWater)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvWater;
        private System.Windows.Forms.Label lblTitle;
        private BuildLandControlLibrary.TextBoxEx txtUnit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbmType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbmWay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbmPro_Type;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private BuildLandControlLibrary.TextBoxEx txtPro_Num;
        private System.Windows.Forms.Label label6;
        private BuildLandControlLibrary.TextBoxEx txtPro_Money;
        private System.Windows.Forms.Label label7;
        private BuildLandControlLibrary.TextBoxEx txtPro_TZ;
        private System.Windows.Forms.Button btnExcl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_SPEC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Money;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_TZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SUM_TJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Id;
    }
}
