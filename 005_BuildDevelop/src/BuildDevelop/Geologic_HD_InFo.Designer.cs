namespace BuildDevelop
{
    partial class Geologic_HD_InFo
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
            this.Pro_Name = new BuildLandControlLibrary.TextBoxEx();
            this.CtnCode = new BuildLandControlLibrary.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.DataTime = new BuildLandControlLibrary.TextBoxEx();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(335, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(135, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "项目基本信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(44, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "项目名称";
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
            // Pro_Name
            // 
            this.Pro_Name.BackColor = System.Drawing.Color.White;
            this.Pro_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pro_Name.Location = new System.Drawing.Point(140, 66);
            this.Pro_Name.Name = "Pro_Name";
            this.Pro_Name.ReadOnly = true;
            this.Pro_Name.Size = new System.Drawing.Size(500, 21);
            this.Pro_Name.TabIndex = 2;
            // 
            // CtnCode
            // 
            this.CtnCode.BackColor = System.Drawing.Color.White;
            this.CtnCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtnCode.Location = new System.Drawing.Point(140, 103);
            this.CtnCode.Name = "CtnCode";
            this.CtnCode.Size = new System.Drawing.Size(163, 21);
            this.CtnCode.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(44, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "填报时间";
            // 
            // DataTime
            // 
            this.DataTime.BackColor = System.Drawing.Color.White;
            this.DataTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DataTime.Location = new System.Drawing.Point(140, 140);
            this.DataTime.Name = "DataTime";
            this.DataTime.ReadOnly = true;
            this.DataTime.Size = new System.Drawing.Size(163, 21);
            this.DataTime.TabIndex = 6;
            // 
            // Geologic_HD_InFo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 619);
            this.Controls.Add(this.DataTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CtnCode);
            this.Controls.Add(this.Pro_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Name = "Geologic_HD_InFo";
            this.Text = "项目基本信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BuildLandControlLibrary.TextBoxEx Pro_Name;
        private BuildLandControlLibrary.TextBoxEx CtnCode;
        private System.Windows.Forms.Label label3;
        private BuildLandControlLibrary.TextBoxEx DataTime;
    }
}
