/*
 * Page that shows Pro_Name and CtnCode from the first row of UT_LAND_PRP.GetData. SaveData writes
 * only CtnCode back into that row and calls UpdataData, so edits to Pro_Name are not stored.
 */
using System.Data;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// 土地资产项目基本信息
    /// </summary>
    public partial class LAND_Prp_InFo : BaseForm
    {
        private string PID = null;
        private DataTable dtData = null;
        private UT_LAND_PRP prpServices = new UT_LAND_PRP();

        public LAND_Prp_InFo(string ID)
        {
            PID = ID;
            InitializeComponent();
            InitForm();
        }

        public override void InitForm()
        {
            dtData = prpServices.GetData(PID);
            if (dtData.Rows.Count > 0)
            {
                Pro_Name.Text = dtData.Rows[0]["Pro_Name"].ToString();
                CtnCode.Text = dtData.Rows[0]["CtnCode"].ToString();
            }
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            // With no row, nothing is saved, but the page still reloads and returns true.
            if (dtData.Rows.Count > 0)
            {
                dtData.Rows[0]["CtnCode"] = CtnCode.Text;
                prpServices.UpdataData(dtData);
            }
            InitForm();
            return true;
        }
    }
}
