using System.Data;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// 地质灾害项目基本信息
    /// </summary>
    public partial class Geologic_HD_InFo : BaseForm
    {
        private string PID = null;
        private DataTable dtData = null;
        private UT_GEOLOGIC_HD hdServices = new UT_GEOLOGIC_HD();

        public Geologic_HD_InFo(string ID)
        {
            PID = ID;
            InitializeComponent();
            InitForm();
        }

        public override void InitForm()
        {
            dtData = hdServices.GetData(PID);
            if (dtData.Rows.Count > 0)
            {
                Pro_Name.Text = dtData.Rows[0]["Pro_Name"].ToString();
                CtnCode.Text = dtData.Rows[0]["CtnCode"].ToString();
                DataTime.Text = dtData.Rows[0]["DataTime"].ToString();
            }
            IsChangeData = false;
        }

        public override bool SaveData()
        {
            if (dtData.Rows.Count > 0)
            {
                dtData.Rows[0]["CtnCode"] = CtnCode.Text;
                hdServices.UpdataData(dtData);
            }
            InitForm();
            return true;
        }
    }
}
