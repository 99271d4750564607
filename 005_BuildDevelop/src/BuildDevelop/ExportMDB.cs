/*
 * Page that exports one project as a zip data package. The user picks a folder, and
 * BuildLandBusiness.ExportMDB writes a file named after the project with .zip into it, while
 * ShowProgress updates two progress bars. The buttons are disabled before StartExport is called,
 * and the page closes as soon as it returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// 导出数据包
    /// </summary>
    public partial class ExportMDB : BaseForm
    {
        private string proId;       //项目ID
        private string subType;     //业务子类型代码

        public ExportMDB(string proId, string subTypeCode)
        {
            InitializeComponent();
            this.proId = proId;
            this.subType = subTypeCode;
        }

        private void btnBrower_Click(object sender, EventArgs e)
        {
            //FolderDialog(FolderNameEditor.FolderBrowser)在Mono下未实现
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "请选择存放数据包的路径";
            if (folder.ShowDialog() == DialogResult.OK)
            {
                tbDbPath.Text = folder.SelectedPath;
            }
        }

        private void btnExportDb_Click(object sender, EventArgs e)
        {
            if (tbDbPath.Text.Trim() == "")
            {
                MessageBox.Show("数据包存放路径不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.btnBrower.Enabled = false;
            this.btnExportDb.Enabled = false;
            this.btnExit.Enabled = false;
            // proId must match a project row, because Rows[0] throws otherwise.
            string proName = new Pro_Info_Services().GetDataByPro_Id(proId).Rows[0]["Pro_Name"].ToString();
            BuildLandBusiness.ExportMDB exp = new BuildLandBusiness.ExportMDB(proId, Path.Combine(tbDbPath.Text.Trim(), proName + ".zip"), subType);
            exp.ExportProgress += ShowProgress;
            exp.StartExport();
            this.Close();
        }

        private void ShowProgress(long progress, long count, int fileProgress, int fileCount, string currFile)
        {
            this.Text = currFile;
            // Both bars take a per-thousand fraction: 3 of 12 gives 0.25 × 1000 = 250. This means
            // count and fileCount must be non-zero.
            pbTotal.Value = Convert.ToInt32(Convert.ToDouble(progress) / Convert.ToDouble(count) * 1000);
            pbCurreny.Value = Convert.ToInt32(Convert.ToDouble(fileProgress) / Convert.ToDouble(fileCount) * 1000);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
