/*
 * Edits a grid of name and value rows for one project ID through Land_Info. On load it fetches
 * that project's rows. If there are none, it copies template rows into the table and gives each
 * one a new ID and this project's ID. Adding, deleting and saving all work on the one shared
 * dtData table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness.LAND_DEVEL;

namespace BuildDevelop
{
    /// <summary>
    /// 项目基本信息表
    /// </summary>
    public partial class ProLand_Info : BaseForm
    {
        private string PID = null;
        private DataTable dtData = null;
        private Land_Info landInfo = new Land_Info();

        public ProLand_Info(string ID)
        {
            PID = ID;
            InitializeComponent();
        }

        private void ProLand_Info_Load(object sender, EventArgs e)
        {
            // Data is loaded on Load, not in the constructor, so the grid already exists when it
            // is bound.
            Initial();
        }

        private void Initial()
        {
            dgvLand_Info.AutoGenerateColumns = false;
            dtData = landInfo.GetData(PID);
            if (dtData.Rows.Count == 0)
            {
                // Copies only the columns the template shares with the project table. These seeded
                // rows stay unsaved until SaveData runs.
                DataTable dtModle = landInfo.GetData();
                foreach (DataRow dr in dtModle.Rows)
                {
                    DataRow drNew = dtData.NewRow();
                    foreach (DataColumn col in dtModle.Columns)
                    {
                        if (dtData.Columns.Contains(col.ColumnName))
                        {
                            drNew[col.ColumnName] = dr[col];
                        }
                    }
                    // Replaces any template ID and Pro_Id, so each seeded row belongs to this
                    // project.
                    drNew["ID"] = Guid.NewGuid().ToString();
                    drNew["Pro_Id"] = PID;
                    dtData.Rows.Add(drNew);
                }
            }
            dgvLand_Info.DataSource = dtData;
            // Centres the title. For example, a form 826 wide with a label 156 wide gives Left =
            // (826 - 156) / 2 = 335.
            lblTitle.Left = (this.Width - lblTitle.Width) / 2;
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            dgvLand_Info.EndEdit();
            // Without both commits, a cell still being edited would not be in dtData when Update
            // runs.
            BindingContext[dtData].EndCurrentEdit();//正在编辑的行写回数据表
            landInfo.Update(dtData);
            // After a save the project has rows, so the reload does not seed the template again.
            Initial();
            IsChangeData = false;
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow dr = dtData.NewRow();
            dr["ID"] = Guid.NewGuid().ToString();
            dr["Pro_Id"] = PID;
            if (dtData.Rows.Count == 0)
            {
                dr["Sort"] = 1;
            }
            else
            {
                // Takes the Sort of the last row in table order and adds one. For example, a last
                // Sort of 5 gives 6.
                dr["Sort"] = Convert.ToInt32(dtData.Rows[dtData.Rows.Count - 1]["Sort"]) + 1;
            }
            dtData.Rows.Add(dr);
            IsChangeData = true;
        }

        private void dgvLand_Info_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex >= 0 ignores header clicks, and the check on colDo reacts only to the
            // delete button column.
            if (e.RowIndex >= 0 && dgvLand_Info.Columns[e.ColumnIndex].Name == "colDo")
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Deletes from storage at once. It then drops the row from the table through
                    // its bound DataRowView, so the later Update does not try to delete it again.
                    landInfo.DelData(dgvLand_Info.Rows[e.RowIndex].Cells["IDD"].Value.ToString());
                    dtData.Rows.Remove(((DataRowView)dgvLand_Info.Rows[e.RowIndex].DataBoundItem).Row);
                }
            }
        }

        private void btnExcl_Click(object sender, EventArgs e)
        {
            // Only these three columns are given headers for the export. ID and Pro_Id are left
            // out.
            Dictionary<string, string> dictHead = new Dictionary<string, string>();
            dictHead.Add("Sort", "序号");
            dictHead.Add("Pro_Name", "基本信息项");
            dictHead.Add("Pro_Value", "内容");
            ExportExcl frm = new ExportExcl("基本信息表", dgvLand_Info, dictHead, PID);
            frm.ShowDialog();
        }
    }
}
