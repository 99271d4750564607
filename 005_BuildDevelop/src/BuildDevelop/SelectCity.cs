/*
 * Dialog that lists administrative divisions as a tree. With ctnCode 0 it uses the full data and
 * takes the first row's code as the root; otherwise it loads data for that code and mode and roots
 * the tree at that code. AddNodes recurses through the children from GetChileNode. OK copies the
 * selected node's code, name and site abbreviation into the owner when the owner is a
 * BuessiesType.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// 行政区选择
    /// </summary>
    public partial class SelectCity : Form
    {
        SysTableClass sysTableClass = new SysTableClass();
        Form owner;     //写回所选行政区的窗体（不设为Owner：Mono退出时终结器会在已释放的窗体上解除从属关系）

        public SelectCity(Form owner, int mode, int ctnCode, int x)
        {
            InitializeComponent();
            this.owner = owner;
            DataTable dt = ctnCode == 0 ? TreeViewDataPack.GetTreeData() : new TreeViewDataPack().GetTreeData(ctnCode, mode);
            // When ctnCode is 0, the table must have a row, and the root row must exist for
            // Nodes[0] below.
            DataView dvRoot = new DataView(dt, "CTN_CODE = " + (ctnCode == 0 ? dt.Rows[0]["CTN_CODE"] : ctnCode), "", DataViewRowState.CurrentRows);
            AddNodes(tvCity.Nodes, dvRoot, dt);
            tvCity.Nodes[0].Expand();
        }

        /// <summary>
        /// 逐级添加行政区结点
        /// </summary>
        private void AddNodes(TreeNodeCollection nodes, DataView dv, DataTable dt)
        {
            foreach (DataRowView row in dv)
            {
                int code = Convert.ToInt32(row["CTN_CODE"]);
                TreeNode node = nodes.Add(code.ToString(), row["CTN_NAME"].ToString());
                // The code is stored both as the node key text and as an int Tag, which
                // btnOk_Click unboxes.
                node.Tag = code;
                AddNodes(node.Nodes, TreeViewDataPack.GetChileNode(code, dt), dt);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            BuessiesType buessiesType = owner as BuessiesType;
            if (buessiesType != null && tvCity.SelectedNode != null)
            {
                int code = (int)tvCity.SelectedNode.Tag;
                buessiesType.CtnCode = code.ToString();
                buessiesType.CtnName = tvCity.SelectedNode.Text;
                buessiesType.CtnAbb = sysTableClass.Get_sysCtn_Site(code);
                buessiesType.tbCitySelect.Text = "行政区代码：" + buessiesType.CtnCode + "   行政区名：" + buessiesType.CtnName + "   行政区位名称缩写：" + buessiesType.CtnAbb;
            }
            // OK is reported even when nothing was written back.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
