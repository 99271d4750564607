namespace BuildDevelop.lAND_MR
{
    partial class LAND_HXFW_COORD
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
            this.NA_PLOT = new BuildLandControlLibrary.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.ID_PLOT = new BuildLandControlLibrary.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.ID_MAP = new BuildLandControlLibrary.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.QT_BOUND = new BuildLandControlLibrary.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.QT_PLOT_AREA = new BuildLandControlLibrary.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.TX_SHAPE_TYPE = new BuildLandControlLibrary.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.TX_PLOT_USE = new BuildLandControlLibrary.TextBoxEx();
            this.dgvPnt = new System.Windows.Forms.DataGridView();
            this.ID_SORT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_BOUND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_PLOT_RING = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_X_COORDINATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_Y_COORDINATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPnt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(250, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "压覆矿产项目红线范围坐标";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.NA_PLOT);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ID_PLOT);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ID_MAP);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.QT_BOUND);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.QT_PLOT_AREA);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.TX_SHAPE_TYPE);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.TX_PLOT_USE);
            this.panel1.Location = new System.Drawing.Point(12, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 100);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "地块名称";
            // 
            // NA_PLOT
            // 
            this.NA_PLOT.BackColor = System.Drawing.Color.White;
            this.NA_PLOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NA_PLOT.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.NA_PLOT.Location = new System.Drawing.Point(90, 10);
            this.NA_PLOT.Name = "NA_PLOT";
            this.NA_PLOT.ReadOnly = true;
            this.NA_PLOT.Size = new System.Drawing.Size(150, 21);
            this.NA_PLOT.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "地块编号";
            // 
            // ID_PLOT
            // 
            this.ID_PLOT.BackColor = System.Drawing.Color.White;
            this.ID_PLOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ID_PLOT.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.ID_PLOT.Location = new System.Drawing.Point(345, 10);
            this.ID_PLOT.Name = "ID_PLOT";
            this.ID_PLOT.ReadOnly = true;
            this.ID_PLOT.Size = new System.Drawing.Size(150, 21);
            this.ID_PLOT.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(530, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "图幅号";
            // 
            // ID_MAP
            // 
            this.ID_MAP.BackColor = System.Drawing.Color.White;
            this.ID_MAP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ID_MAP.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.ID_MAP.Location = new System.Drawing.Point(600, 10);
            this.ID_MAP.Name = "ID_MAP";
            this.ID_MAP.ReadOnly = true;
            this.ID_MAP.Size = new System.Drawing.Size(150, 21);
            this.ID_MAP.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "界址点数";
            // 
            // QT_BOUND
            // 
            this.QT_BOUND.BackColor = System.Drawing.Color.White;
            this.QT_BOUND.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QT_BOUND.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.QT_BOUND.Location = new System.Drawing.Point(90, 42);
            this.QT_BOUND.Name = "QT_BOUND";
            this.QT_BOUND.ReadOnly = true;
            this.QT_BOUND.Size = new System.Drawing.Size(150, 21);
            this.QT_BOUND.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(275, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "地块面积";
            // 
            // QT_PLOT_AREA
            // 
            this.QT_PLOT_AREA.BackColor = System.Drawing.Color.White;
            this.QT_PLOT_AREA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QT_PLOT_AREA.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.QT_PLOT_AREA.Location = new System.Drawing.Point(345, 42);
            this.QT_PLOT_AREA.Name = "QT_PLOT_AREA";
            this.QT_PLOT_AREA.ReadOnly = true;
            this.QT_PLOT_AREA.Size = new System.Drawing.Size(150, 21);
            this.QT_PLOT_AREA.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(530, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "图形属性";
            // 
            // TX_SHAPE_TYPE
            // 
            this.TX_SHAPE_TYPE.BackColor = System.Drawing.Color.White;
            this.TX_SHAPE_TYPE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_SHAPE_TYPE.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_SHAPE_TYPE.Location = new System.Drawing.Point(600, 42);
            this.TX_SHAPE_TYPE.Name = "TX_SHAPE_TYPE";
            this.TX_SHAPE_TYPE.ReadOnly = true;
            this.TX_SHAPE_TYPE.Size = new System.Drawing.Size(150, 21);
            this.TX_SHAPE_TYPE.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "地块用途";
            // 
            // TX_PLOT_USE
            // 
            this.TX_PLOT_USE.BackColor = System.Drawing.Color.White;
            this.TX_PLOT_USE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TX_PLOT_USE.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.TX_PLOT_USE.Location = new System.Drawing.Point(90, 74);
            this.TX_PLOT_USE.Name = "TX_PLOT_USE";
            this.TX_PLOT_USE.ReadOnly = true;
            this.TX_PLOT_USE.Size = new System.Drawing.Size(150, 21);
            this.TX_PLOT_USE.TabIndex = 13;
            // 
            // dgvPnt
            // 
            this.dgvPnt.AllowUserToAddRows = false;
            this.dgvPnt.AllowUserToDeleteRows = false;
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
            this.ID_SORT,
            this.ID_BOUND,
            this.QT_PLOT_RING,
            this.QT_X_COORDINATE,
            this.QT_Y_COORDINATE});
            this.dgvPnt.Location = new System.Drawing.Point(12, 160);
            this.dgvPnt.MultiSelect = false;
            this.dgvPnt.Name = "dgvPnt";
            this.dgvPnt.ReadOnly = true;
            this.dgvPnt.RowHeadersVisible = false;
            this.dgvPnt.RowTemplate.Height = 23;
            this.dgvPnt.Size = new System.Drawing.Size(777, 456);
            this.dgvPnt.TabIndex = 2;
            // 
            // ID_SORT
            // 
            this.ID_SORT.DataPropertyName = "ID_SORT";
            this.ID_SORT.HeaderText = "序号";
            this.ID_SORT.Name = "ID_SORT";
            this.ID_SORT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_BOUND
            // 
            this.ID_BOUND.DataPropertyName = "ID_BOUND";
            this.ID_BOUND.HeaderText = "点号";
            this.ID_BOUND.Name = "ID_BOUND";
            this.ID_BOUND.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QT_PLOT_RING
            // 
            this.QT_PLOT_RING.DataPropertyName = "QT_PLOT_RING";
            this.QT_PLOT_RING.HeaderText = "圈号";
            this.QT_PLOT_RING.Name = "QT_PLOT_RING";
            this.QT_PLOT_RING.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QT_X_COORDINATE
            // 
            this.QT_X_COORDINATE.DataPropertyName = "QT_X_COORDINATE";
            this.QT_X_COORDINATE.HeaderText = "X坐标";
            this.QT_X_COORDINATE.Name = "QT_X_COORDINATE";
            this.QT_X_COORDINATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QT_Y_COORDINATE
            // 
            this.QT_Y_COORDINATE.DataPropertyName = "QT_Y_COORDINATE";
            this.QT_Y_COORDINATE.HeaderText = "Y坐标";
            this.QT_Y_COORDINATE.Name = "QT_Y_COORDINATE";
            this.QT_Y_COORDINATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LAND_HXFW_COORD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 628);
            this.Controls.Add(this.dgvPnt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "LAND_HXFW_COORD";
            this.Text = "LAND_HXFW_COORD";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private BuildLandControlLibrary.TextBoxEx NA_PLOT;
        private System.Windows.Forms.Label label2;
        private BuildLandControlLibrary.TextBoxEx ID_PLOT;
        private System.Windows.Forms.Label label3;
        private BuildLandControlLibrary.TextBoxEx ID_MAP;
        private System.Windows.Forms.Label label4;
        private BuildLandControlLibrary.TextBoxEx QT_BOUND;
        private System.Windows.Forms.Label label5;
        private BuildLandControlLibrary.TextBoxEx QT_PLOT_AREA;
        private System.Windows.Forms.Label label6;
        private BuildLandControlLibrary.TextBoxEx TX_SHAPE_TYPE;
        private System.Windows.Forms.Label label7;
        private BuildLandControlLibrary.TextBoxEx TX_PLOT_USE;
        private System.Windows.Forms.DataGridView dgvPnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_SORT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_BOUND;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_PLOT_RING;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_X_COORDINATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_Y_COORDINATE;
    }
}
