namespace BuildDevelop
{
    partial class Land_Neta_Pro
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Land_Neta_Pro));
            this.dgvLand_Neta = new System.Windows.Forms.DataGridView();
            this.IDD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Area = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_MJTZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pro_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cbmPro_Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtMoney = new BuildLandControlLibrary.TextBoxEx();
            this.txtMJTZ = new BuildLandControlLibrary.TextBoxEx();
            this.txtArea = new BuildLandControlLibrary.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Neta)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLand_Neta
            // 
            this.dgvLand_Neta.AllowUserToAddRows = false;
            this.dgvLand_Neta.AllowUserToResizeColumns = false;
            this.dgvLand_Neta.AllowUserToResizeRows = false;
            this.dgvLand_Neta.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLand_Neta.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLand_Neta.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLand_Neta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLand_Neta.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDD,
            this.colDo,
            this.Pro_Type,
            this.Pro_Area,
            this.Pro_Money,
            this.Pro_MJTZ,
            this.Sort,
            this.Pro_Id});
            this.dgvLand_Neta.GridColor = System.Drawing.Color.Gray;
            this.dgvLand_Neta.Location = new System.Drawing.Point(12, 131);
            this.dgvLand_Neta.MultiSelect = false;
            this.dgvLand_Neta.Name = "dgvLand_Neta";
            this.dgvLand_Neta.RowHeadersVisible = false;
            this.dgvLand_Neta.RowTemplate.Height = 23;
            this.dgvLand_Neta.Size = new System.Drawing.Size(772, 476);
            this.dgvLand_Neta.TabIndex = 0;
            this.dgvLand_Neta.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvLand_Neta_CellParsing);
            this.dgvLand_Neta.CellEndEdit += delegate(object s, System.Windows.Forms.DataGridViewCellEventArgs e) { this.dgvLand_Neta_CellParsing(s, new System.Windows.Forms.DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, null, null, null)); };//Mono 不引发 CellParsing
            this.dgvLand_Neta.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLand_Neta_CellValidating);
            this.dgvLand_Neta.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLand_Neta_CellContentClick);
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDo.HeaderText = "操作";
            this.colDo.Name = "colDo";
            this.colDo.Width = 80;
            // 
            // Pro_Type
            // 
            this.Pro_Type.DataPropertyName = "Pro_Type";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.Pro_Type.HeaderText = "工程类别";
            this.Pro_Type.Name = "Pro_Type";
            this.Pro_Type.ReadOnly = true;
            // 
            // Pro_Area
            // 
            this.Pro_Area.DataPropertyName = "Pro_Area";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Area.DefaultCellStyle = dataGridViewCellStyle4;
            this.Pro_Area.HeaderText = "面积（亩）";
            this.Pro_Area.Name = "Pro_Area";
            // 
            // Pro_Money
            // 
            this.Pro_Money.DataPropertyName = "Pro_Money";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_Money.DefaultCellStyle = dataGridViewCellStyle5;
            this.Pro_Money.HeaderText = "工程施工费(万元)";
            this.Pro_Money.Name = "Pro_Money";
            // 
            // Pro_MJTZ
            // 
            this.Pro_MJTZ.DataPropertyName = "Pro_MJTZ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Pro_MJTZ.DefaultCellStyle = dataGridViewCellStyle6;
            this.Pro_MJTZ.HeaderText = "亩均投资（万元/亩）";
            this.Pro_MJTZ.Name = "Pro_MJTZ";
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
            this.lblTitle.Location = new System.Drawing.Point(327, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(135, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "土地平整工程";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(44, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "工程类别";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(665, 64);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbmPro_Type
            // 
            this.cbmPro_Type.BackColor = System.Drawing.Color.White;
            this.cbmPro_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmPro_Type.FormattingEnabled = true;
            this.cbmPro_Type.Location = new System.Drawing.Point(140, 66);
            this.cbmPro_Type.MaxDropDownItems = 30;
            this.cbmPro_Type.Name = "cbmPro_Type";
            this.cbmPro_Type.Size = new System.Drawing.Size(163, 20);
            this.cbmPro_Type.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(378, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "面积（亩）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(21, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "工程施工费（万元）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(357, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "亩均投资（万元/亩）";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(665, 100);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 25;
            this.button1.Text = "导出Excl";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.White;
            this.txtMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMoney.InputMode = BuildLandControlLibrary.InputModeEnum.Decimal;
            this.txtMoney.Location = new System.Drawing.Point(140, 104);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(163, 21);
            this.txtMoney.TabIndex = 24;
            this.txtMoney.TextChanged += new System.EventHandler(this.txtMoney_TextChanged);
            // 
            // txtMJTZ
            // 
            this.txtMJTZ.BackColor = System.Drawing.Color.White;
            this.txtMJTZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMJTZ.InputMode = BuildLandControlLibrary.InputModeEnum.Decimal;
            this.txtMJTZ.Location = new System.Drawing.Point(476, 103);
            this.txtMJTZ.Name = "txtMJTZ";
            this.txtMJTZ.ReadOnly = true;
            this.txtMJTZ.Size = new System.Drawing.Size(163, 21);
            this.txtMJTZ.TabIndex = 24;
            // 
            // txtArea
            // 
            this.txtArea.BackColor = System.Drawing.Color.White;
            this.txtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtArea.InputMode = BuildLandControlLibrary.InputModeEnum.Decimal;
            this.txtArea.Location = new System.Drawing.Point(476, 63);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(163, 21);
            this.txtArea.TabIndex = 24;
            this.txtArea.TextChanged += new System.EventHandler(this.txtArea_TextChanged);
            // 
            // Land_Neta_Pro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(810, 619);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.txtMJTZ);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbmPro_Type);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvLand_Neta);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Land_Neta_Pro";
            this.Text = "土地平整工程";
            this.Load += new System.EventHandler(this.Land_Neta_Pro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLand_Neta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLand_Neta;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cbmPro_Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private BuildLandControlLibrary.TextBoxEx txtArea;
        private BuildLandControlLibrary.TextBoxEx txtMoney;
        private System.Windows.Forms.Label label4;
        private BuildLandControlLibrary.TextBoxEx txtMJTZ;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Area;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Money;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_MJTZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pro_Id;
    }
}
