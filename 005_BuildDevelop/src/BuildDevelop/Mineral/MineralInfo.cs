/*
 * Loads one record for the given ID through UT_Mineral and shows its report_name and Ctn_Code in
 * the form. The constructor stores the ID before InitForm runs, so GetData receives it. SaveData
 * changes the cached row and reloads the form.
 */
using System.Data;
using BuildLandBusiness;

namespace BuildDevelop.Mineral
{
    /// <summary>
    /// 矿产资源储量备案申报表
    /// </summary>
    public partial class MineralInfo : BaseForm
    {
        private string PID = null;
        private DataTable dtData = null;
        private UT_Mineral mineralServices = new UT_Mineral();

        public MineralInfo(string ID)
        {
            PID = ID;
            InitializeComponent();
            // InitForm reads PID, so the ID has to be assigned before this call.
            InitForm();
        }

        public override void InitForm()
        {
            dtData = mineralServices.GetData(PID);
            if (dtData.Rows.Count > 0)
            {
                report_name.Text = dtData.Rows[0]["report_name"].ToString();
                Ctn_Code.Text = dtData.Rows[0]["Ctn_Code"].ToString();
            }
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            if (dtData.Rows.Count > 0)
            {
                // Only Ctn_Code is written back to the first row; report_name is shown but not
                // copied into the table.
                dtData.Rows[0]["Ctn_Code"] = Ctn_Code.Text;
                mineralServices.UpdataData(dtData);
            }
            InitForm();
            return true;
        }
    }
}
