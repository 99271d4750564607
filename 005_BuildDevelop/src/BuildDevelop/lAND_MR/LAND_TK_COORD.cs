/*
 * Page for editing a project's coordinate points in dgvPnt. InitForm binds the grid to GetPnt, and
 * SaveData sends every non-new row to InsertPntData as parallel arrays and then rebinds. The
 * import button loads a txt or xml file through InsertTxtPnt, and the colDo button deletes a row
 * at once. GetPnt and InsertTxtPnt are virtual so that LAND_COORD can switch the data source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BuildLandBusiness;

namespace BuildDevelop.lAND_MR
{
    /// <summary>
    /// 压覆矿产项目影响区范围坐标表
    /// </summary>
    public partial class LAND_TK_COORD : BaseForm
    {
        protected UT_LAND_MR uT_LAND_MR = new UT_LAND_MR();
        protected string PID;

        public LAND_TK_COORD(string ID)
        {
            // PID must be set before InitForm, which the constructor calls and which reads PID
            // through GetPnt.
            this.PID = ID;
            InitializeComponent();
            InitForm();
        }

        protected virtual DataTable GetPnt()
        {
            return uT_LAND_MR.Get_TKPntDate(PID);
        }

        protected virtual string InsertTxtPnt(string filePath)
        {
            return uT_LAND_MR.TK_InsertTxtPnt(PID, filePath);
        }

        public override void InitForm()
        {
            dgvPnt.AutoGenerateColumns = false;
            dgvPnt.DataSource = GetPnt();
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            // Commits a cell that is still being edited, so its value is read below.
            dgvPnt.EndEdit();
            List<DataGridViewRow> rows = dgvPnt.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            int count = rows.Count;
            string[] rowId = new string[count], pntNo = new string[count], x = new string[count], y = new string[count], ktType = new string[count], ktKind = new string[count];
            int[] newRowId = new int[count];
            for (int i = 0; i < count; i++)
            {
                DataGridViewRow row = rows[i];
                rowId[i] = Convert.ToString(row.Cells["Id"].Value);
                // Rows that were never stored get a fresh Guid as their Id.
                if (rowId[i] == "")
                    rowId[i] = Guid.NewGuid().ToString();
                // Sequence numbers follow grid order, so three rows get 1, 2 and 3.
                newRowId[i] = i + 1;
                pntNo[i] = Convert.ToString(row.Cells["PNT_NO"].Value).Trim();
                x[i] = Convert.ToString(row.Cells["X_COORD"].Value).Trim();
                y[i] = Convert.ToString(row.Cells["Y_COORD"].Value).Trim();
                ktType[i] = Convert.ToString(row.Cells["KT_TYPE"].Value).Trim();
                ktKind[i] = Convert.ToString(row.Cells["KT_KIND"].Value).Trim();
            }
            uT_LAND_MR.InsertPntData(PID, rowId, newRowId, pntNo, x, y, ktType, ktKind, count);
            // Rebinding shows the stored data and clears IsChangeData.
            InitForm();
            return true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "报盘文件|*.txt;*.xml";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                string msg = InsertTxtPnt(dialog.FileName);
                this.Cursor = Cursors.Default;
                MessageBox.Show(msg, "系统提示");
                InitForm();
            }
        }

        private void dgvPnt_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvPnt.Columns[e.ColumnIndex].Name == "colDo" && !dgvPnt.Rows[e.RowIndex].IsNewRow)
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string id = Convert.ToString(dgvPnt.Rows[e.RowIndex].Cells["Id"].Value);
                    // A row without an Id was never stored, so it is only removed from the grid. A
                    // stored row is deleted from the data at once, not at SaveData.
                    if (id != "")
                        uT_LAND_MR.DelData(id);
                    dgvPnt.Rows.RemoveAt(e.RowIndex);
                }
            }
        }
    }
}
