/*
 * Lets the user choose where to save an Excel export and then runs it. The caption, grid,
 * dictionary and project id from the constructor are passed to ExportExclService, and the caption
 * decides which of its export methods is called. Progress events from the service update the two
 * progress bars and the form title, and the form closes once the export call returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BuildLandBusiness.LAND_DEVEL;
using BuildLandBusiness;

namespace BuildDevelop
{
    public partial class ExportExcl: BaseForm
    {
        private Dictionary<string, string> dicm = null;
        private DataGridView dgv = null;
        private string ExclName = null;
        private string pid = null;

        public ExportExcl(string strCaption,DataGridView dgvs,Dictionary<string,string>dics,string pro_id)
        {
            
            InitializeComponent();
            this.pid = pro_id;
            dicm=dics;
            dgv=dgvs;
            ExclName=strCaption;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportDb_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path shows an error and returns before any button is
            // disabled.
            if (tbDbPath.Text.Trim() == "")
            {
                MessageBox.Show("EXCEL存放路径不能为空", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //防止重复点击导出按钮
            this.btnBrower.Enabled = false;
            this.btnExportDb.Enabled = false;
            this.btnExit.Enabled = false;
            // This range matches the ×1000 scaling in ShowProgress. pbTotal keeps the ProgressBar
            // default of 0–100, which matches its ×100 scaling.
            this.pbCurreny.Maximum = 1000;
            this.pbCurreny.Minimum = 0;

            ExportExclService exp = new ExportExclService(this.ExclName,this.dgv,tbDbPath.Text,this.dicm);
            exp.ExportProgress += ShowProgress;
            // A caption that matches none of these strings exports nothing, and the form still
            // closes afterwards.
            if (ExclName == "基本信息表" || ExclName == "土地平整工程")
            {
                exp.ExportExcel();   
            }
            else if (ExclName == "农田水利工程" || ExclName == "田间道路工程")
            {
                exp.ExportExcelNeta();
            } else if (ExclName == "项目区土地利用调整情况表")
            {
                exp.ExportTasksAdjust();
            } else if (ExclName == "项目区不参与整理地类明细表")
            {
                exp.ExportTasksType();
             }

              

            this.Close();
        }

        private void ShowProgress(long progress, long count, int fileProgress, int fileCount, string currFile)
        {
            try
            {
                this.Text = currFile;
                // For example, progress 3 of count 4 gives 0.75, so pbTotal shows 75. A
                // fileProgress of 1 of 8 gives 0.125, so pbCurreny shows 125.
                double dbprasent = Convert.ToDouble(progress) / Convert.ToDouble(count);
                pbTotal.Value = Convert.ToInt32(dbprasent * 100);
                dbprasent = Convert.ToDouble(fileProgress) / Convert.ToDouble(fileCount);
                pbCurreny.Value = Convert.ToInt32(dbprasent * 1000);
            }
            catch (Exception)
            {
                // Any exception is rethrown unchanged. A zero count, for instance, yields NaN or
                // infinity, which Convert.ToInt32 rejects.
                throw;
            }

        }

        private void btnBrower_Click(object sender, EventArgs e)
        {
            Pro_Info_Services si = new Pro_Info_Services();
           

            SaveFileDialog openfile = new SaveFileDialog();
             openfile.FilterIndex = 2;
            openfile.RestoreDirectory = true;
            // The suggested file name is the project's Pro_Name, read from row 0 of the lookup.
            // The lookup must therefore return at least one row.
            System.Data.DataTable dt=si.GetDataByPro_Id(pid);
           openfile.FileName=dt.Rows[0]["Pro_Name"].ToString();
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                tbDbPath.Text = openfile.FileName; 
            }
            openfile.Dispose();

          
        }

    }
}
