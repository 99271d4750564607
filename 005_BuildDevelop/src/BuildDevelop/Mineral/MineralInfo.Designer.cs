namespace BuildDevelop.Mineral
{
    partial class MineralInfo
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.report_name = new BuildLandControlLibrary.TextBoxEx();
            this.Ctn_Code = new BuildLandControlLibrary.TextBoxEx();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(295, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(219, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "矿产资源储量备案申报表";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(44, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "报告名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(44, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "行政区代码";
            // 
            // report_name
            // 
            this.report_name.BackColor = System.Drawing.Color.White;
            this.report_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.report_name.Location = new System.Drawing.Point(140, 66);
            this.report_name.Name = "report_name";
            this.report_name.ReadOnly = true;
            this.report_name.Size = new System.Drawing.Size(500, 21);
            this.report_name.TabIndex = 2;
            // 
            // Ctn_Code
            // 
            this.Ctn_Code.BackColor = System.Drawing.Color.White;
            this.Ctn_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Ctn_Code.Location = new System.Drawing.Point(140, 103);
            this.Ctn_Code.Name = "Ctn_Code";
            this.Ctn_Code.Size = new System.Drawing.Size(163, 21);
            this.Ctn_Code.TabIndex = 4;
            // 
            // MineralInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 619);
            this.Controls.Add(this.Ctn_Code);
            this.Controls.Add(this.report_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Name = "MineralInfo";
            this.Text = "矿产资源储量备案申报表";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BuildLandControlLibrary.TextBoxEx report_name;
        private BuildLandControlLibrary.TextBoxEx Ctn_Code;
    }
}
