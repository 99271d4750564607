/*
 * Lets the user pick a ZIP file and hands its path, plus the import type given at construction, to
 * BuildLandBusiness.ImportMDB, which does the import while this form shows progress. The import
 * button checks the path, disables all three buttons, subscribes importMdb_ImportProgress to the
 * importer's ImportProgress event and calls ImportMdbFun. The form closes as soon as that call
 * returns. Each progress callback turns two done/total ratios into values on the 0–1000 scale set
 * in InitForm: overall progress on pbTotal and current-file progress on pbCurreny.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BuildLandBusiness;
using Valnomex.DataAccess;
using BuildLandControlLibrary;

namespace BuildDevelop
{
    public class ImportMDB : BaseForm
    {
        #region 控件定义
        private GroupBox gbDb;
        private Button btnBrower;
        private Label lbDbPath;
        private TextBoxEx tbDbPath;
        private GroupBox groupBox1;
        private ProgressBar pbTotal;
        private ProgressBar pbCurreny;
        private Button btnImportDb;
        private Button btnExit;
        private Form parentForm;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because InitForm sets ranges on the progress bars it
        /// creates.
        /// </summary>
        public ImportMDB(Form _parentForm,string type)
        {
            InitializeComponent();
            this.parentForm = _parentForm;
            typ = type;
            InitForm();
        }
        /// <summary>
        /// Import type, passed unchanged to the business importer.
        /// </summary>
        private string typ = null;//导入的类型 开发区 产业园区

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
            this.gbDb = new System.Windows.Forms.GroupBox();
            this.btnBrower = new System.Windows.Forms.Button();
            this.lbDbPath = new System.Windows.Forms.Label();
            this.tbDbPath = new BuildLandControlLibrary.TextBoxEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.pbCurreny = new System.Windows.Forms.ProgressBar();
            this.btnImportDb = new System.Windows.Forms.Button();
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
            this.gbDb.Location = new System.Drawing.Point(12, 10);
            this.gbDb.Name = "gbDb";
            this.gbDb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbDb.Size = new System.Drawing.Size(447, 61);
            this.gbDb.TabIndex = 8;
            this.gbDb.TabStop = false;
            this.gbDb.Text = "请选择数据包位置";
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
            this.lbDbPath.Location = new System.Drawing.Point(14, 26);
            this.lbDbPath.Name = "lbDbPath";
            this.lbDbPath.Size = new System.Drawing.Size(107, 12);
            this.lbDbPath.TabIndex = 0;
            this.lbDbPath.Text = "选择导入ZIP文件：";
            // 
            // tbDbPath
            // 
            this.tbDbPath.BackColor = System.Drawing.SystemColors.Info;
            this.tbDbPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDbPath.InputMode = BuildLandControlLibrary.InputModeEnum.String;
            this.tbDbPath.Location = new System.Drawing.Point(127, 20);
            this.tbDbPath.Name = "tbDbPath";
            this.tbDbPath.Size = new System.Drawing.Size(228, 21);
            this.tbDbPath.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pbTotal);
            this.groupBox1.Controls.Add(this.pbCurreny);
            this.groupBox1.Location = new System.Drawing.Point(11, 85);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 86);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "进度";
            // 
            // pbTotal
            // 
            this.pbTotal.Location = new System.Drawing.Point(16, 22);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(404, 23);
            this.pbTotal.TabIndex = 5;
            // 
            // pbCurreny
            // 
            this.pbCurreny.Location = new System.Drawing.Point(16, 51);
            this.pbCurreny.Name = "pbCurreny";
            this.pbCurreny.Size = new System.Drawing.Size(404, 23);
            this.pbCurreny.TabIndex = 5;
            // 
            // btnImportDb
            // 
            this.btnImportDb.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnImportDb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImportDb.Location = new System.Drawing.Point(101, 189);
            this.btnImportDb.Name = "btnImportDb";
            this.btnImportDb.Size = new System.Drawing.Size(75, 23);
            this.btnImportDb.TabIndex = 14;
            this.btnImportDb.Text = "导入数据";
            this.btnImportDb.UseVisualStyleBackColor = true;
            this.btnImportDb.Click += new System.EventHandler(this.btnImportDb_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Location = new System.Drawing.Point(292, 189);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ImportMDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(470, 224);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnImportDb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportMDB";
            this.Text = "导入数据";
            this.gbDb.ResumeLayout(false);
            this.gbDb.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only .zip files are offered. Cancelling the dialog leaves the current path as it is.
        /// </summary>
        private void btnBrower_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "zip files (*.zip)|*.zip";
            if (file.ShowDialog() == DialogResult.OK)
            {
                tbDbPath.Text = file.FileName;
            }
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public override void InitForm()
        {
            base.InitForm();
            UT_Land_Devel_TableClass projectClass = new UT_Land_Devel_TableClass();
            DataTable dtProject = projectClass.GetData();
            //初始化进度条
            pbTotal.Maximum = 1000;
            // Both bars span 0 to 1000 to match the ×1000 scaling in importMdb_ImportProgress.
            pbTotal.Minimum = 0;
            pbCurreny.Maximum = 1000;
            pbCurreny.Minimum = 0;
        }
        /// <summary>
        /// 导入Mdb数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportDb_Click(object sender, EventArgs e)
        {

            // Both checks use the trimmed text, and the same trimmed path goes to the importer.
            if (tbDbPath.Text.Trim() == "")
            {
                MessageBox.Show("MDB存放路径不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else  if (!System.IO.File.Exists(tbDbPath.Text.Trim()))
            {
                MessageBox.Show("不存在导入文件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The buttons are not re-enabled, because the form closes once the import call
                // returns.
                this.btnImportDb.Enabled = false;
                this.btnExit.Enabled = false;
                this.btnBrower.Enabled = false;
                BuildLandBusiness.ImportMDB importMdb = new BuildLandBusiness.ImportMDB(tbDbPath.Text.Trim(),typ);
                importMdb.ImportProgress += new ImportProgressDelegate(importMdb_ImportProgress);
                // ImportProgress callbacks reach importMdb_ImportProgress while this call runs.
                importMdb.ImportMdbFun();
                this.Close();
            }
        }

        /// <summary>
        /// 当前进度
        /// </summary>
        /// <param name="progress">数据库文件的总进度</param>
        /// <param name="count">数据库文件文件的总数目</param>
        /// <param name="fileProgress">当前文件的进度</param>
        /// <param name="fileCount">当前文件的总数目</param>
        /// <param name="currFile">当前文件名</param>
        void importMdb_ImportProgress(long progress, long count, int fileProgress, int fileCount, string currFile)
        {
            // The caption is replaced by the current file name, overwriting the "导入数据" title.
            this.Text = currFile;

            // For example, progress 3 of count 4 gives 0.75, so pbTotal becomes 750. fileProgress
            // 20 of fileCount 80 gives 0.25, so pbCurreny becomes 250.
            double perctor = Convert.ToDouble(progress) / Convert.ToDouble(count);
            this.pbTotal.Value = Convert.ToInt32(perctor*1000);

            perctor = Convert.ToDouble(fileProgress) / Convert.ToDouble(fileCount);
            this.pbCurreny.Value = Convert.ToInt32(perctor*1000);
        }
        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
