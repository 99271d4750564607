/*
 * Shows the install path and, on the button click, runs UpdateClass over that path with the
 * progress bar, then reports success or the exception message in a dialog.
 */
using System;
using System.Windows.Forms;

namespace UpdataBuildDevelop
{
    public partial class UpdateForm : Form
    {
        public UpdateForm(string installPath)
        {
            InitializeComponent();
            tbPath.Text = installPath;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The success box appears only when DoUpdate returns without throwing.
                new UpdateClass(tbPath.Text, pbUpdate).DoUpdate();
                MessageBox.Show("升级成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
