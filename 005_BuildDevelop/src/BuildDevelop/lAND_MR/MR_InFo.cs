/*
 * Page for a project's basic information. InitForm loads the record into dt and copies its first
 * row into the TextBoxEx controls in panel1 that are named after its columns. SaveData writes the
 * editable boxes back into that same row, calls UpdataData and reloads.
 */
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandControlLibrary;

namespace BuildDevelop
{
    /// <summary>
    /// 建设项目压覆矿产资源基本信息
    /// </summary>
    public partial class MR_InFo : BaseForm
    {
        private UT_LAND_MR uT_LAND_MR = new UT_LAND_MR();
        private DataTable dt;
        private string PID;

        public MR_InFo(string ID)
        {
            this.PID = ID;
            InitializeComponent();
            InitForm();
        }

        public override void InitForm()
        {
            dt = uT_LAND_MR.GetData(PID);
            foreach (Control ct in panel1.Controls)
            {
                if (ct is TextBoxEx && dt.Rows.Count > 0 && dt.Columns.Contains(ct.Name))
                    ct.Text = dt.Rows[0][ct.Name].ToString();
            }
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            // Without a record, nothing is saved, yet the page still reloads and reports success.
            if (dt.Rows.Count > 0)
            {
                foreach (Control ct in panel1.Controls)
                {
                    // Read-only boxes are skipped, so their values are never written back.
                    if (ct is TextBoxEx && !((TextBoxEx)ct).ReadOnly && dt.Columns.Contains(ct.Name))
                        dt.Rows[0][ct.Name] = ct.Text.Trim();
                }
                uT_LAND_MR.UpdataData(dt);
            }
            InitForm();
            return true;
        }
    }
}
