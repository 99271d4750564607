/*
 * Shows a plot's fields and points. InitForm fills each TextBoxEx directly inside panel1 whose
 * name matches a column of the first plot row, then binds dgvPnt to the plot's points. SaveData is
 * not overridden, so saving writes nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandControlLibrary;

namespace BuildDevelop.lAND_MR
{
    /// <summary>
    /// 红线范围地块坐标
    /// </summary>
    public partial class LAND_HXFW_COORD : BaseForm
    {
        private string plotId;

        public LAND_HXFW_COORD(string ID)
        {
            this.plotId = ID;
            InitializeComponent();
            InitForm();
        }

        public override void InitForm()
        {
            DataTable dt = PlotHelper.GetPlotData(plotId);
            foreach (Control ct in panel1.Controls)
            {
                if (ct is TextBoxEx && dt.Rows.Count > 0 && dt.Columns.Contains(ct.Name))
                    ct.Text = dt.Rows[0][ct.Name].ToString();
            }
            dgvPnt.AutoGenerateColumns = false;
            dgvPnt.DataSource = PlotHelper.GetPntData(plotId);
            IsChangeData = false;
        }
    }
}
