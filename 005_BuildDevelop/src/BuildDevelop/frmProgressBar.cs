/*
 * A fixed, top-most window centred on screen that holds one progress bar. Callers drive it through
 * the write-only Title, Max and Progress properties, which pass straight to the caption and the
 * bar.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace BuildDevelop
{
    public class frmProgressBar : BaseForm
    {
        private System.Windows.Forms.ProgressBar progressBar1;

        public frmProgressBar()
        {
            InitializeComponent();
        }
        public int Progress
        {
            // ProgressBar throws if Value falls outside Minimum..Maximum (Minimum stays 0), so set
            // Max before a Progress value above the current maximum.
            set { progressBar1.Value = value; }
        }
        public int Max
        {
            set { progressBar1.Maximum = value; }
        }

        public string Title
        {
            set { this.Text = value; }
        }

        #region 组件设计器生成的方法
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
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 17);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(561, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 23;
            // 
            // frmProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(568, 47);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在执行中，请稍候！";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;


    }
}
