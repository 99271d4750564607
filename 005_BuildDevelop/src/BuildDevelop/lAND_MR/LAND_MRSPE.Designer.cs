namespace BuildDevelop.lAND_MR
{
    partial class LAND_MRSPE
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TX_COORD_SYS = new BuildLandControlLibrary.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.TX_HOW_MANY_ANGLE = new BuildLandControlLibrary.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.TX_PROJECTION_TYPE = new BuildLandControlLibrary.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.TX_COMPUTATION_UNIT = new BuildLandControlLibrary.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.TX_TERRAIN_NO = new BuildLandControlLibrary.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.TX_PRECISION = new BuildLandControlLibrary.TextBoxEx();
            this.btnImport = new System.Windows.Forms.Button();
            this.dgvPlot = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_PLOT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NA_PLOT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_BOUND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_PLOT_AREA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TX_SHAPE_TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_MAP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TX_PLOT_USE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlot)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(290, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(220, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "压覆矿产项目红线范围";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TX_COORD_SYS);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.TX_HOW_MANY_ANGLE);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.TX_PROJECTION_TYPE);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.TX_COMPUTATION_UNIT);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.TX_TERRAIN_NO);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.TX_PRECISION);
            this.panel1.Location = new System.Drawing.Point(12, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 70);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "坐标系";
            // 
            // TX_COORD_SYS
            // 
            this.TX_COORD_SYS.BackColor = System.Drawing.Color.White;
            this.TX_COORD_SYS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_COORD_SYS.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_COORD_SYS.Location = new System.Drawing.Point(90, 10);
            this.TX_COORD_SYS.Name = "TX_COORD_SYS";
            this.TX_COORD_SYS.ReadOnly = true;
            this.TX_COORD_SYS.Size = new System.Drawing.Size(150, 21);
            this.TX_COORD_SYS.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "几度分带";
            // 
            // TX_HOW_MANY_ANGLE
            // 
            this.TX_HOW_MANY_ANGLE.BackColor = System.Drawing.Color.White;
            this.TX_HOW_MANY_ANGLE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_HOW_MANY_ANGLE.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_HOW_MANY_ANGLE.Location = new System.Drawing.Point(345, 10);
            this.TX_HOW_MANY_ANGLE.Name = "TX_HOW_MANY_ANGLE";
            this.TX_HOW_MANY_ANGLE.ReadOnly = true;
            this.TX_HOW_MANY_ANGLE.Size = new System.Drawing.Size(150, 21);
            this.TX_HOW_MANY_ANGLE.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(530, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "投影类型";
            // 
            // TX_PROJECTION_TYPE
            // 
            this.TX_PROJECTION_TYPE.BackColor = System.Drawing.Color.White;
            this.TX_PROJECTION_TYPE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_PROJECTION_TYPE.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_PROJECTION_TYPE.Location = new System.Drawing.Point(600, 10);
            this.TX_PROJECTION_TYPE.Name = "TX_PROJECTION_TYPE";
            this.TX_PROJECTION_TYPE.ReadOnly = true;
            this.TX_PROJECTION_TYPE.Size = new System.Drawing.Size(150, 21);
            this.TX_PROJECTION_TYPE.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "计量单位";
            // 
            // TX_COMPUTATION_UNIT
            // 
            this.TX_COMPUTATION_UNIT.BackColor = System.Drawing.Color.White;
            this.TX_COMPUTATION_UNIT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_COMPUTATION_UNIT.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_COMPUTATION_UNIT.Location = new System.Drawing.Point(90, 42);
            this.TX_COMPUTATION_UNIT.Name = "TX_COMPUTATION_UNIT";
            this.TX_COMPUTATION_UNIT.ReadOnly = true;
            this.TX_COMPUTATION_UNIT.Size = new System.Drawing.Size(150, 21);
            this.TX_COMPUTATION_UNIT.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(275, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "带号";
            // 
            // TX_TERRAIN_NO
            // 
            this.TX_TERRAIN_NO.BackColor = System.Drawing.Color.White;
            this.TX_TERRAIN_NO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_TERRAIN_NO.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_TERRAIN_NO.Location = new System.Drawing.Point(345, 42);
            this.TX_TERRAIN_NO.Name = "TX_TERRAIN_NO";
            this.TX_TERRAIN_NO.ReadOnly = true;
            this.TX_TERRAIN_NO.Size = new System.Drawing.Size(150, 21);
            this.TX_TERRAIN_NO.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(530, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "精度";
            // 
            // TX_PRECISION
            // 
            this.TX_PRECISION.BackColor = System.Drawing.Color.White;
            this.TX_PRECISION.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_PRECISION.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_PRECISION.Location = new System.Drawing.Point(600, 42);
            this.TX_PRECISION.Name = "TX_PRECISION";
            this.TX_PRECISION.ReadOnly = true;
            this.TX_PRECISION.Size = new System.Drawing.Size(150, 21);
            this.TX_PRECISION.TabIndex = 11;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Location = new System.Drawing.Point(692, 130);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入地块";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dgvPlot
            // 
            this.dgvPlot.AllowUserToAddRows = false;
            this.dgvPlot.AllowUserToDeleteRows = false;
            this.dgvPlot.AllowUserToResizeRows = false;
            this.dgvPlot.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPlot.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPlot.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPlot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlot.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ID_PLOT,
            this.NA_PLOT,
            this.QT_BOUND,
            this.QT_PLOT_AREA,
            this.TX_SHAPE_TYPE,
            this.ID_MAP,
            this.TX_PLOT_USE});
            this.dgvPlot.Location = new System.Drawing.Point(12, 160);
            this.dgvPlot.MultiSelect = false;
            this.dgvPlot.Name = "dgvPlot";
            this.dgvPlot.ReadOnly = true;
            this.dgvPlot.RowHeadersVisible = false;
            this.dgvPlot.RowTemplate.Height = 23;
            this.dgvPlot.Size = new System.Drawing.Size(777, 456);
            this.dgvPlot.TabIndex = 3;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // ID_PLOT
            // 
            this.ID_PLOT.DataPropertyName = "ID_PLOT";
            this.ID_PLOT.HeaderText = "地块编号";
            this.ID_PLOT.Name = "ID_PLOT";
            this.ID_PLOT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NA_PLOT
            // 
            this.NA_PLOT.DataPropertyName = "NA_PLOT";
            this.NA_PLOT.HeaderText = "地块名称";
            this.NA_PLOT.Name = "NA_PLOT";
            this.NA_PLOT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QT_BOUND
            // 
            this.QT_BOUND.DataPropertyName = "QT_BOUND";
            this.QT_BOUND.HeaderText = "界址点数";
            this.QT_BOUND.Name = "QT_BOUND";
            this.QT_BOUND.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QT_PLOT_AREA
            // 
            this.QT_PLOT_AREA.DataPropertyName = "QT_PLOT_AREA";
            this.QT_PLOT_AREA.HeaderText = "地块面积";
            this.QT_PLOT_AREA.Name = "QT_PLOT_AREA";
            this.QT_PLOT_AREA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TX_SHAPE_TYPE
            // 
            this.TX_SHAPE_TYPE.DataPropertyName = "TX_SHAPE_TYPE";
            this.TX_SHAPE_TYPE.HeaderText = "图形属性";
            this.TX_SHAPE_TYPE.Name = "TX_SHAPE_TYPE";
            this.TX_SHAPE_TYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_MAP
            // 
            this.ID_MAP.DataPropertyName = "ID_MAP";
            this.ID_MAP.HeaderText = "图幅号";
            this.ID_MAP.Name = "ID_MAP";
            this.ID_MAP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TX_PLOT_USE
            // 
            this.TX_PLOT_USE.DataPropertyName = "TX_PLOT_USE";
            this.TX_PLOT_USE.HeaderText = "地块用途";
            this.TX_PLOT_USE.Name = "TX_PLOT_USE";
            this.TX_PLOT_USE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LAND_MRSPE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 628);
            this.Controls.Add(this.dgvPlot);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "LAND_MRSPE";
            this.Text = "LAND_MRSPE";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private BuildLandControlLibrary.TextBoxEx TX_COORD_SYS;
        private System.Windows.Forms.Label label2;
        private BuildLandControlLibrary.TextBoxEx TX_HOW_MANY_ANGLE;
        private System.Windows.Forms.Label label3;
        private BuildLandControlLibrary.TextBoxEx TX_PROJECTION_TYPE;
        private System.Windows.Forms.Label label4;
        private BuildLandControlLibrary.TextBoxEx TX_COMPUTATION_UNIT;
        private System.Windows.Forms.Label label5;
        private BuildLandControlLibrary.TextBoxEx TX_TERRAIN_NO;
        private System.Windows.Forms.Label label6;
        private BuildLandControlLibrary.TextBoxEx TX_PRECISION;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView dgvPlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_PLOT;
        private System.Windows.Forms.DataGridViewTextBoxColumn NA_PLOT;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_BOUND;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_PLOT_AREA;
        private System.Windows.Forms.DataGridViewTextBoxColumn TX_SHAPE_TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_MAP;
        private System.Windows.Forms.DataGridViewTextBoxColumn TX_PLOT_USE;
    }
}
