namespace BuildDevelop
{
    partial class ExportMDB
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDb = new System.Windows.Forms.GroupBox();
            this.btnBrower = new System.Windows.Forms.Button();
            this.lbDbPath = new System.Windows.Forms.Label();
            this.tbDbPath = new BuildLandControlLibrary.TextBoxEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.pbCurreny = new System.Windows.Forms.ProgressBar();
            this.btnExportDb = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbDb.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDb
            // 
            this.gbDb.BackColor = System.Drawing.Color.Transparent;
            this.gbDb.Controls.Add(this.btnBrower);
            this.gbDb.Controls.Add(this.lbDbPath);
            this.gbDb.Controls.Add(this.tbDbPath);
            this.gbDb.Location = new System.Drawing.Point(12, 12);
            this.gbDb.Name = "gbDb";
            this.gbDb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbDb.Size = new System.Drawing.Size(447, 61);
            this.gbDb.TabIndex = 3;
            this.gbDb.TabStop = false;
            this.gbDb.Text = "设置数据包存放位置";
            // 
            // btnBrower
            // 
            this.btnBrower.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrower.Location = new System.Drawing.Point(373, 21);
            this.btnBrower.Name = "btnBrower";
            this.btnBrower.Size = new System.Drawing.Size(47, 20);
            this.btnBrower.TabIndex = 2;
            this.btnBrower.Text = "浏览";
            this.btnBrower.UseVisualStyleBackColor = false;
            this.btnBrower.Click += new System.EventHandler(this.btnBrower_Click);
            // 
            // lbDbPath
            // 
            this.lbDbPath.AutoSize = true;
            this.lbDbPath.Location = new System.Drawing.Point(9, 25);
            this.lbDbPath.Name = "lbDbPath";
            this.lbDbPath.Size = new System.Drawing.Size(113, 12);
            this.lbDbPath.TabIndex = 0;
            this.lbDbPath.Text = "数据包存放路径：";
            // 
            // tbDbPath
            // 
            this.tbDbPath.BackColor = System.Drawing.SystemColors.Info;
            this.tbDbPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDbPath.InputMode = BuildLandControlLibrary.InputModeEnum.FILE;
            this.tbDbPath.Location = new System.Drawing.Point(127, 20);
            this.tbDbPath.Name = "tbDbPath";
            this.tbDbPath.ReadOnly = true;
            this.tbDbPath.Size = new System.Drawing.Size(228, 21);
            this.tbDbPath.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pbTotal);
            this.groupBox1.Controls.Add(this.pbCurreny);
            this.groupBox1.Location = new System.Drawing.Point(12, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 87);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "进度";
            // 
            // pbTotal
            // 
            this.pbTotal.Location = new System.Drawing.Point(16, 23);
            this.pbTotal.Maximum = 1000;
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(404, 23);
            this.pbTotal.TabIndex = 5;
            // 
            // pbCurreny
            // 
            this.pbCurreny.Location = new System.Drawing.Point(16, 52);
            this.pbCurreny.Maximum = 1000;
            this.pbCurreny.Name = "pbCurreny";
            this.pbCurreny.Size = new System.Drawing.Size(404, 23);
            this.pbCurreny.TabIndex = 5;
            // 
            // btnExportDb
            // 
            this.btnExportDb.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExportDb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportDb.Location = new System.Drawing.Point(102, 177);
            this.btnExportDb.Name = "btnExportDb";
            this.btnExportDb.Size = new System.Drawing.Size(75, 23);
            this.btnExportDb.TabIndex = 8;
            this.btnExportDb.Text = "导出数据";
            this.btnExportDb.UseVisualStyleBackColor = true;
            this.btnExportDb.Click += new System.EventHandler(this.btnExportDb_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Location = new System.Drawing.Point(292, 177);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ExportMDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(470, 211);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExportDb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportMDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出数据";
            this.gbDb.ResumeLayout(false);
            this.gbDb.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDb;
        private System.Windows.Forms.Button btnBrower;
        private System.Windows.Forms.Label lbDbPath;
        private BuildLandControlLibrary.TextBoxEx tbDbPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar pbCurreny;
        private System.Windows.Forms.Button btnExportDb;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ProgressBar pbTotal;
    }
}
