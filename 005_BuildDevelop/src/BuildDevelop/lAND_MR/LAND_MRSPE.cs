/*
 * Shows one record's read-only header values and its plot list, keyed by the ID given to the
 * constructor. InitForm copies the first row of the returned table into each TextBoxEx in panel1
 * whose name matches a column, binds the plot grid, and runs again after each import.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness;
using BuildLandControlLibrary;

namespace BuildDevelop.lAND_MR
{
    /// <summary>
    /// 压覆矿产项目红线范围
    /// </summary>
    public partial class LAND_MRSPE : BaseForm
    {
        private UT_LAND_MR uT_LAND_MR = new UT_LAND_MR();
        private string PID;

        public LAND_MRSPE(string ID)
        {
            // PID is set before InitForm, which reads it.
            this.PID = ID;
            InitializeComponent();
            InitForm();
        }

        public override void InitForm()
        {
            DataTable dt = uT_LAND_MR.GetSPEData(PID);
            foreach (Control ct in panel1.Controls)
            {
                // An empty table or a missing column leaves the box blank.
                if (ct is TextBoxEx)
                    ct.Text = dt.Rows.Count > 0 && dt.Columns.Contains(ct.Name) ? dt.Rows[0][ct.Name].ToString() : "";
            }
            // Keeps only the designer's columns, bound through their DataPropertyName.
            dgvPlot.AutoGenerateColumns = false;
            dgvPlot.DataSource = PlotHelper.GetPlots(PID);
            IsChangeData = false;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            lAND_MRMainWindow.Instance.tbImport_Click(sender, e);
            // Reloads so the form shows data written by the import.
            InitForm();
        }
    }
}
