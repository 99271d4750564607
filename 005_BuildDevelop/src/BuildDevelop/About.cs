using System;
using System.Windows.Forms;

namespace BuildDevelop
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblVersion.Text = "版本：V" + typeof(About).Assembly.GetName().Version.ToString(3);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
