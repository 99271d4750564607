namespace BuildDevelop
{
    partial class MR_InFo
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Pro_Name = new BuildLandControlLibrary.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.CtnCode = new BuildLandControlLibrary.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.NA_AREA_COORDINATE = new BuildLandControlLibrary.TextBoxEx();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(240, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(320, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "建设项目压覆矿产资源基本信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Pro_Name);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.CtnCode);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.NA_AREA_COORDINATE);
            this.panel1.Location = new System.Drawing.Point(12, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 330);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目名称";
            // 
            // Pro_Name
            // 
            this.Pro_Name.BackColor = System.Drawing.Color.White;
            this.Pro_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pro_Name.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.Pro_Name.Location = new System.Drawing.Point(140, 20);
            this.Pro_Name.Name = "Pro_Name";
            this.Pro_Name.ReadOnly = true;
            this.Pro_Name.Size = new System.Drawing.Size(580, 21);
            this.Pro_Name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "行政区代码";
            // 
            // CtnCode
            // 
            this.CtnCode.BackColor = System.Drawing.Color.White;
            this.CtnCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtnCode.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.CtnCode.Location = new System.Drawing.Point(140, 55);
            this.CtnCode.Name = "CtnCode";
            this.CtnCode.Size = new System.Drawing.Size(200, 21);
            this.CtnCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "影响区范围坐标";
            // 
            // NA_AREA_COORDINATE
            // 
            this.NA_AREA_COORDINATE.BackColor = System.Drawing.Color.White;
            this.NA_AREA_COORDINATE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NA_AREA_COORDINATE.InputMode = BuildLandControlLibrary.InputModeEnum.Normal;
            this.NA_AREA_COORDINATE.Location = new System.Drawing.Point(140, 90);
            this.NA_AREA_COORDINATE.Multiline = true;
            this.NA_AREA_COORDINATE.Name = "NA_AREA_COORDINATE";
            this.NA_AREA_COORDINATE.ReadOnly = true;
            this.NA_AREA_COORDINATE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NA_AREA_COORDINATE.Size = new System.Drawing.Size(580, 220);
            this.NA_AREA_COORDINATE.TabIndex = 5;
            // 
            // MR_InFo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 628);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Name = "MR_InFo";
            this.Text = "MR_InFo";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private BuildLandControlLibrary.TextBoxEx Pro_Name;
        private System.Windows.Forms.Label label2;
        private BuildLandControlLibrary.TextBoxEx CtnCode;
        private System.Windows.Forms.Label label3;
        private BuildLandControlLibrary.TextBoxEx NA_AREA_COORDINATE;
    }
}
