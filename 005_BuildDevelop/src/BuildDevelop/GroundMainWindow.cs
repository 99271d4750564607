/*
 * Runs the main window for managing projects of one business type. The top tree lists one root
 * node per dictionary row for that type, with that row's projects under it. The bottom tree shows
 * the selected project's two sections, and plLeft hosts at most one embedded BaseForm that edits
 * the chosen section. Selecting a project sets proId, rebuilds the bottom tree and reloads the
 * panel; Check, CheckFiles and CheckInfo then validate that project before a check or an export.
 * Window size, position, state and splitter positions are read through frmState at construction
 * and written back on a confirmed close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BuildDevelop.Ground;
using BuildLandBusiness;
using BuildLandControlLibrary;

namespace BuildDevelop
{
    /// <summary>
    /// 窗体主界面
    /// </summary>
    public partial class GroundMainWindow : Form
    {
    
        private SysTableClass sysTableClass = new SysTableClass();
        private BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        private DictionaryServices dictionaryServices = new DictionaryServices();
        private sys_AnyFileServices sys_any = new sys_AnyFileServices();
        private sysCheckServices sys_check = new sysCheckServices();
        private UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();
        private TvTopServices tvTopServices = new TvTopServices();
        /// <summary>
        /// Source and sink of the saved window layout: LoadfrmState reads its Key/Value rows and
        /// InsertfrmState writes them back, using the same 0/1/2 window-state codes.
        /// </summary>
        private FrmState frmState = new FrmState();
        DataTable dvDataTable = new DataTable();
        /// <summary>
        /// Progress form whose Max, Title and Progress are set together by
        /// farReport_ReportProgress.
        /// </summary>
        private frmProgressBar frmProgress = new frmProgressBar();
        /// <summary>
        /// Gets its Name, ContextMenuStrip and, after a rename, its Text set whenever a project
        /// becomes the selection.
        /// </summary>
        TreeNode treeRootNodeButtom = new TreeNode();
        /// <summary>
        /// While false, closing the window first asks the user to confirm and saves the layout.
        /// </summary>
        private bool checkClose = false;
        /// <summary>
        /// ID of the current project. CreateTreeTop and Tv_TopClick set it, and Check, CheckFiles
        /// and tvButtom_AfterSelect read it. It keeps its previous value when a rebuild selects no
        /// project.
        /// </summary>
        private string proId;
        public string proDataId;
        /// <summary>
        /// Business type given to the constructor. It selects the dictionary rows, the check rules,
        /// the rename target, the import scope and the OtherFiles form.
        /// </summary>
        string type = "";                 //传递用
        /// <summary>
        /// Help file path built on SysParams.strHelpFolder; tmHelp_Click opens it.
        /// </summary>
        string SysfilePath = SysParams.strHelpFolder + @"/四川省国土资源金土工程报盘软件-土地登记用户使用手册.chm";        //帮助文档路径
        Pro_Info_Services pro_info = new Pro_Info_Services();
        #region Ui变量定义
        /// <summary>
        /// 构造函数.
        /// </summary>
        public GroundMainWindow(string buessType)
        {
            // Must be set before InitForm, because CreateTreeTop builds the top tree from this
            // value.
            type = buessType;
            InitializeComponent();
            // Runs after InitializeComponent because it writes the splitter distances of spcTop
            // and spcLeft, which exist only once the designer code has created them.
            LoadfrmState();
            // Builds both trees and the panel only after the saved layout has been applied.
            InitForm();
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void InitForm()
        {
            // CreateTreeTop already rebuilds the bottom tree from proId; the following call
            // rebuilds it again from the selected top node's Tag, which is the selected project's
            // ID.
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            { CreateTreeButtom(tvTop.SelectedNode.Tag.ToString()); }
        }

        /// <summary>
        /// Applies each saved Key/Value row in table order and skips rows with an empty Value.
        /// Numeric values go through int.Parse, so a non-numeric value throws here and aborts
        /// construction.
        /// </summary>
        private void LoadfrmState()
        {
            DataTable dt = new DataTable();
            dt = frmState.LoadFrmState();
            // Coordinates default to 0 when no row supplies them; they are collected first and
            // applied together after the loop.
            int X = 0;
            int Y = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Value"].ToString() != "")
                {

                    switch (dt.Rows[i]["Key"].ToString())
                    {
                        case ("窗体状态"):
                            // "0" means minimized and "1" normal, and any other non-empty value
                            // means maximized, matching the codes written by InsertfrmState.
                            if (dt.Rows[i]["Value"].ToString() == "0")
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            else if (dt.Rows[i]["Value"].ToString() == "1")
                            {
                                this.WindowState = FormWindowState.Normal;
                            }
                            else
                            { this.WindowState = FormWindowState.Maximized; }
                            break;
                        case ("窗体在屏幕中的Y坐标"):
                            Y = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case ("窗体在屏幕中的X坐标"):
                            X = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case ("窗体的宽度"):
                            this.Width = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case ("窗体的高度"):
                            this.Height = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case ("拆分栏横向位置"):
                            // Horizontal split width between the trees and the panel; spcLeft
                            // below splits the two trees vertically.
                            this.spcTop.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case ("拆分栏纵向位置"):
                            this.spcLeft.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        default:
                            break;
                    }
                }
            }
            // Takes effect at the stored point because the designer sets StartPosition to Manual.
            // For example, rows X="100" and Y="50" place the window at (100, 50).
            this.Location = new Point(X, Y);
        }

        //退出关闭时，保存窗体数据
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!checkClose)
            {
                if (MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The layout is saved before the unsaved-data prompt, so it is written even if
                    // the later save fails or is declined.
                    InsertfrmState();
                    BaseForm frm = GetForm();
                    if (frm != null && frm.IsChangeData)//点击保存按钮，检查当前项目是否已经修改过数据
                    {
                        // The OtherFiles form is exempt from the save prompt; the name check
                        // ignores case and surrounding spaces.
                        if (frm.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存.", "系统提示", MessageBoxButtons.YesNo))
                            {
                                frm.SaveData();
                            }
                            else
                            {
                                // Declining the save still lets the window close, and the hosted
                                // form's edits are discarded.
                                e.Cancel = false;
                            }
                        }
                    }
                    //清楚临时文件
                    string filePath = Application.StartupPath + "\\copy.txt";
                    FileInfo fi = new FileInfo(filePath);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                }
                else
                {
                    // Answering No keeps the window open.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 取得窗口对象
        /// </summary>
        /// <returns></returns>
        private BaseForm GetForm()
        {
            // Returns the first child of plLeft as a BaseForm, or null when the panel is empty or
            // that child is not a BaseForm. The loop never goes past its first item.
            foreach (Control ctr in plLeft.Controls)
            {
                return ctr as BaseForm;
            }
            return null;
        }
        /// <summary>
        /// 保存按钮
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        //保存数据
        private void SaveData()
        {
            // Does nothing when no form is hosted. When one is, its own CheckData runs first and
            // must pass before its SaveData is called.
            try
            {
                BaseForm frm = null;
                if ((frm = GetForm()) != null)
                {
                    string strInfo = "";
                    if (!frm.CheckData(out strInfo))
                    {
                        // Validation failure shows the form's own message and nothing is saved.
                        MessageBox.Show(strInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        bool result = frm.SaveData();
                        // A false result from the form's SaveData is not reported here; only
                        // success is announced.
                        if (result)
                        {
                            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from checking or saving is reported as a save failure with the
                // exception's message.
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// 检查菜单、工具栏是否可用级别检查
        /// </summary>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            // Null nodes, the two unlabeled placeholder nodes and the bottom tree's rootNode leave
            // the toolbar and menus as they are.
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")//当项目主键时，检查是否可用
                {

                    string nodeName = treeNode.Name;

                    switch (nodeName)
                    {

                        // A project node enables every edit, check, import and export command on
                        // both the toolbar and the menus.
                        case "nodeProject":
                            tbDel.Enabled = true;
                            tbEditName.Enabled = true;
                            tbCheck.Enabled = true;
                            tbSave.Enabled = true;
                            tbCancel.Enabled = true;
                            tbDataImport.Enabled = true;
                            tbDataExport.Enabled = true;
                            tmSave.Enabled = true;
                            tmDel1.Enabled = true;
                            tmCancel.Enabled = true;
                            tmDataImport.Enabled = true;
                            tmCheck.Enabled = true;
                            tmDataExport.Enabled = true;
                            break;
                        // Any other node, such as a region root or a section node, enables the
                        // same commands except the menu's export item, which is disabled.
                        default:
                            tbDel.Enabled = true;
                            tbEditName.Enabled = true;
                            tbCheck.Enabled = true;
                            tbSave.Enabled = true;
                            tbCancel.Enabled = true;
                            tbDataImport.Enabled = true;
                            tbDataExport.Enabled = true;
                            tmSave.Enabled = true;
                            tmDel1.Enabled = true;
                            tmCancel.Enabled = true;
                            tmDataImport.Enabled = true;
                            tmDataExport.Enabled = false;
                            tmCheck.Enabled = true;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 检测工具按钮
        /// </summary>
        private void tbCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        private void CheckData()
        {
            // Needs a tagged selection in either tree. The checks below repeat the stricter test
            // that the top selection is a project.
            if ((tvTop.SelectedNode != null && tvTop.SelectedNode.Tag != null) || (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Tag != null))            //当项目主键时，检查是否可用
            {
                int num = 0;
                // All three checks run, but only the first non-empty list is reported, in the
                // order CheckInfo, Check, CheckFiles.
                List<string> notFill = Check();
                List<string> notFillFiles = CheckFiles(out num);
                List<string> notFillInfo = CheckInfo();
                if (notFillInfo.Count > 0)
                {
                    string strNotFill = string.Empty;
                    for (int i = 0; i < notFillInfo.Count; i++)
                    {
                        // Each check returns this sentinel alone when the selection is not a
                        // project node. Here it becomes a request to pick a project instead of a
                        // missing-item message.
                        if (notFillInfo[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Missing fields are joined with a comma each. For example, remarks A and
                        // B produce "A，B，是必填项,不能为空！".
                        strNotFill += notFillInfo[i] + "，";
                    }
                    MessageBox.Show(strNotFill + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else if (notFill.Count > 0)
                {
                    string strNotFill = string.Empty;
                    for (int i = 0; i < notFill.Count; i++)
                    {
                        if (notFill[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        strNotFill += "《" + notFill[i] + "》";
                    }
                    MessageBox.Show("该业务的必备材料" + strNotFill + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else if (notFillFiles.Count > 0)
                {
                    string strNotFill = string.Empty;
                    for (int i = 0; i < notFillFiles.Count; i++)
                    {
                        if (notFillFiles[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        strNotFill += "《" + notFillFiles[i] + "》";
                    }
                    // num is the minimum count of the attachment group that failed, as returned by
                    // CheckFiles.
                    MessageBox.Show("该业务的必备材料" + strNotFill + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show("检查通过！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            else
            { MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// 数据树顶级节点下内容
        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // Disposing each child removes it from plLeft, which ends the loop; Clear afterwards
            // empties anything left.
            plLeft.Controls.Clear();
            string tmp = "";

            if (this.tvTop.SelectedNode != null)
            {
                // Uses the selected top node's Tag, or an empty string when nothing is selected.
                tmp = this.tvTop.SelectedNode.Tag.ToString();
            }

            DataTable dt = blProjBuild.GetData(tmp);

            // With no rows from blProjBuild for this key, the panel stays empty.
            if (dt.Rows.Count < 1)
            {
                return;
            }
            if (this.tvTop.SelectedNode != null)
            {
                // Only project nodes load the form. The project ID and the parent region's Tag
                // (its ID_CHILD_CODE) are passed on.
                if (this.tvTop.SelectedNode.Name != "nodeRoot")
                {
                    LandRegistration frm = new LandRegistration(this.tvTop.SelectedNode.Tag.ToString(), this.tvTop.SelectedNode.Parent.Tag.ToString());
                    // A Form must stop being top-level before it can be added as a child of a
                    // panel.
                    frm.TopLevel = false;
                    frm.Show();
                    plLeft.Controls.Add(frm);
                }
            }

        }
        /// <summary>
        /// 生成顶部TreeView
        /// </summary>
        public void CreateTreeTop(string type)
        {
            // Two unnamed placeholder nodes head the tree. The click and toolbar handlers ignore
            // them by their names tnVirNo1 and tnVirNo2.
            tvTop.Nodes.Clear();
            TreeNode myNode = new TreeNode();
            myNode.Name = "tnVirNo1";
            TreeNode myNode1 = new TreeNode();
            myNode1.Name = "tnVirNo2";
            tvTop.Nodes.Add(myNode);
            tvTop.Nodes.Add(myNode1);
            // Each dictionary row for the business type becomes a root node named nodeRoot, with
            // its ID_CHILD_CODE as Tag.
            DataTable dt = dictionaryServices.GetDataByType(type);       //通过业务类型ID查区县数据
            foreach (DataRow dr in dt.Rows)
            {

                string pid = null;             //项目ID
                DataTable dtRoot = tvTopServices.GetData(type);        //查询数据树根详细信息

                TreeNode myTreeNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());

                pid = dr["ID_CHILD_CODE"].ToString();
                myTreeNode.Name = "nodeRoot";
                myTreeNode.Tag = pid;

                // The root's context menu offers new project through tbNew_Click, which accepts
                // only a selected root node.
                ContextMenuStrip contMenu = new ContextMenuStrip();    //生成顶级内容右键
                ToolStripButton NewItem = new ToolStripButton("新增项目");
                NewItem.Width = 60;
                NewItem.Click += new EventHandler(tbNew_Click);
                contMenu.Items.Add(NewItem);
                myTreeNode.ContextMenuStrip = contMenu;

                tvTop.Nodes.Add(myTreeNode);
                // Projects under this root become nodes named nodeProject, with their ID as Tag
                // and a menu for delete and rename.
                DataTable dt1 = pro_info.GetData(pid);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    ContextMenuStrip contMenu2 = new ContextMenuStrip();    //生成项目右键
                    ToolStripButton button = new ToolStripButton();
                    TreeNode node = new TreeNode(dt1.Rows[i]["Pro_Name"].ToString());
                    node.Name = "nodeProject";                              //添加项目节点
                    node.Tag = dt1.Rows[i]["ID"].ToString();
                    button = new ToolStripButton("删除项目");
                    button.Width = 60;
                    button.Click += new EventHandler(tbDel_Click);
                    contMenu2.Items.Add(button);
                    button = new ToolStripButton("重命名");
                    button.Width = 60;
                    button.Click += new EventHandler(tbEditName_Click);
                    contMenu2.Items.Add(button);
                    node.ContextMenuStrip = contMenu2;
                    myTreeNode.Nodes.Add(node);
                    // Selects the last project of each root in turn, so the final selection is the
                    // last project of the last root that has any. For example, roots R1 {P1, P2}
                    // and R2 {P3} end with P3 selected and proId set to P3's ID.
                    if (i == dt1.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = node;                 //默认选择最后一个项目
                        treeRootNodeButtom.ContextMenuStrip = null;
                        treeRootNodeButtom.Name = "tvButtonRoot";
                        proId = node.Tag.ToString();
                    }

                }


            }
            // Rebuilds the bottom tree, the panel and the command states for whatever project
            // ended up selected.
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }

        /// <summary>
        /// 生成底部TreeView
        /// </summary>
        /// <param name="projId">当前选择主键</param>
        public void CreateTreeButtom(string projId)
        {
            // The bottom tree is filled only when the top selection is a project; a root selection
            // or no selection leaves it empty.
            tvButtom.Nodes.Clear();
            if (tvTop.SelectedNode != null)
            {
                if (!tvTop.SelectedNode.Name.Equals("nodeRoot"))
                {
                    tvButtom.Nodes.Clear();
                    string projName = string.Empty;
                    // An ID of "0" or an empty ID gives an empty bottom tree. Otherwise the
                    // project name is looked up, and stays empty when no row matches.
                    if (projId != "0" && projId.Length > 0)
                    {
                        DataTable projTable = pro_info.GetDataByPro_Id(projId);
                        if (projTable.Rows.Count > 0)
                        {
                            projName = projTable.Rows[0]["Pro_Name"].ToString();
                        }
                        // Placeholder nodes come first, in the opposite order to the top tree's.
                        TreeNode tvButtonRoot = new TreeNode();
                        tvButtonRoot.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(tvButtonRoot);
                        TreeNode tvButtonRoot1 = new TreeNode();
                        tvButtonRoot1.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(tvButtonRoot1);
                        TreeNode ProjectNode = new TreeNode(projName);                    //项目根节点
                        // Tag "0" marks the project root; Check, CheckFiles and CheckInfo accept
                        // it as a valid bottom selection.
                        ProjectNode.Tag = "0";
                        ProjectNode.Name = "rootNode";
                        tvButtom.Nodes.Add(ProjectNode);
                        ProjectNode.Expand();
                        TreeNode myTreeNode = new TreeNode("土地登记申请");
                        // These Tags are the style keys LoadFrm switches on when a section is
                        // selected.
                        myTreeNode.Tag = "LandRegistration";
                        ProjectNode.Nodes.Add(myTreeNode);
                        TreeNode myTreeNode1 = new TreeNode("其他报件材料");
                        myTreeNode1.Tag = "OtherFiles";
                        ProjectNode.Nodes.Add(myTreeNode1);


                    }
                    tvButtom.ExpandAll();
                    // If the bottom tree reports a selection after the rebuild, the method runs
                    // again with that node's Tag as the project ID.
                    if (tvButtom.SelectedNode != null)
                    {
                        CreateTreeButtom(tvButtom.SelectedNode.Tag.ToString());
                    }
                }
                else
                {
                    tvButtom.Nodes.Clear();
                }
            }
            else
            { tvButtom.Nodes.Clear(); }
        }

        /// <summary>
        /// 生成顶部TreeView
        /// </summary>
        public void CreateTreeTop(string type, string prjoId)
        {
            // Same build as CreateTreeTop(string), except that the project whose ID equals the
            // trimmed prjoId is selected instead of the last one.
            tvTop.Nodes.Clear();
            TreeNode myNode = new TreeNode();
            myNode.Name = "tnVirNo1";
            TreeNode myNode1 = new TreeNode();
            myNode1.Name = "tnVirNo2";
            tvTop.Nodes.Add(myNode);
            tvTop.Nodes.Add(myNode1);
            DataTable dt = dictionaryServices.GetDataByType(type);       //通过业务类型ID查区县数据

            foreach (DataRow dr in dt.Rows)
            {

                string pid = null;             //项目ID
                DataTable dtRoot = tvTopServices.GetData(type);        //查询数据树根详细信息

                TreeNode myTreeNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());

                pid = dr["ID_CHILD_CODE"].ToString();
                myTreeNode.Name = "nodeRoot";
                myTreeNode.Tag = pid;

                ContextMenuStrip contMenu = new ContextMenuStrip();    //生成顶级内容右键
                ToolStripButton NewItem = new ToolStripButton("新增项目");
                NewItem.Width = 60;
                NewItem.Click += new EventHandler(tbNew_Click);
                contMenu.Items.Add(NewItem);
                myTreeNode.ContextMenuStrip = contMenu;

                tvTop.Nodes.Add(myTreeNode);
                DataTable dt1 = pro_info.GetData(pid);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    ContextMenuStrip contMenu2 = new ContextMenuStrip();    //生成项目右键
                    ToolStripButton button = new ToolStripButton();
                    TreeNode node = new TreeNode(dt1.Rows[i]["Pro_Name"].ToString());
                    node.Name = "nodeProject";                              //添加项目节点
                    node.Tag = dt1.Rows[i]["ID"].ToString();
                    button = new ToolStripButton("删除项目");
                    button.Width = 60;
                    button.Click += new EventHandler(tbDel_Click);
                    contMenu2.Items.Add(button);
                    button = new ToolStripButton("重命名");
                    button.Width = 60;
                    button.Click += new EventHandler(tbEditName_Click);
                    contMenu2.Items.Add(button);
                    node.ContextMenuStrip = contMenu2;
                    myTreeNode.Nodes.Add(node);
                    // When prjoId is given but matches no project, nothing is selected here and
                    // proId keeps its old value.
                    if (prjoId != null)
                    {
                        if (dt1.Rows[i]["ID"].ToString() == prjoId.Trim())
                        {

                            tvTop.SelectedNode = node;                 //选择指定项目
                            proId = prjoId;
                        }
                    }
                    else
                    {
                        // Without a target ID, this falls back to selecting the last project, as
                        // the single-argument overload does.
                        if (i == dt1.Rows.Count - 1)
                        {

                            tvTop.SelectedNode = node;                 //默认选择最后一个项目
                            treeRootNodeButtom.ContextMenuStrip = null;
                            treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = node.Tag.ToString();
                        }
                    }

                }


            }
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }

        /// <summary>
        /// Builds a 100-pixel context-menu button for the given title. Actions 1 to 5 wire new,
        /// delete, rename, import and export; any other value yields a button with no handler.
        /// </summary>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            ToolStripButton tmpCM = new ToolStripButton(title);
            tmpCM.Width = 100;
            switch (action)
            {
                case 1:
                    tmpCM.Click += new EventHandler(tbNew_Click);
                    break;
                case 2:
                    tmpCM.Click += new EventHandler(tbDel_Click);
                    break;
                case 3:
                    tmpCM.Click += new EventHandler(tbEditName_Click);
                    break;
                case 4:        //数据导入
                    tmpCM.Click += new EventHandler(tbDataImport_Click);
                    break;
                case 5:
                    tmpCM.Click += new EventHandler(tbDataExport_Click);
                    break;
            }
            return tmpCM;
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void tbCancel_Click(object sender, EventArgs e)
        {
            InitSubForm();
        }
        /// <summary>
        /// Asks the hosted form to reload through its InitForm, which is how cancel drops unsaved
        /// edits. It does nothing when the panel is empty.
        /// </summary>
        private void InitSubForm()
        {
            BaseForm frm = null;
            if ((frm = GetForm()) != null)
                frm.InitForm();
        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        private void tbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 重命名
        /// </summary>
        private void tbEditName_Click(object sender, EventArgs e)
        {
            // Renaming in the top tree needs that tree focused and a project selected. LabelEdit
            // is switched on only for this edit, and tvTop_AfterLabelEdit switches it off again.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                tvTop.LabelEdit = true;
                tvTop.SelectedNode.BeginEdit();
            }
            else if (tvButtom.Focused)
            {
                // In the bottom tree any selected node, including the root, can be put into edit
                // mode.
                if (this.tvButtom.SelectedNode != null)
                {
                    this.tvButtom.LabelEdit = true;
                    this.tvButtom.SelectedNode.BeginEdit();
                }
            }
        }
        private void tvTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Before the selection changes, the user may save edits in the hosted form; the
            // OtherFiles form is not asked about.
            TreeNode selectNode = tvTop.SelectedNode;
            if (selectNode != null)
            {
                BaseForm frm = GetForm();
                if (frm != null && frm.IsChangeData)//点击保存按钮，检查当前项目是否已经修改过数据
                {
                    if (frm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                        {
                            SaveData();
                        }
                    }
                }
            }
            // Hit-tests the press point, so a press with any mouse button selects the node under
            // it. This is also how a context menu opens with its own node selected.
            TreeNode node = tvTop.GetNodeAt(e.X, e.Y);
            // A press on empty space or on a placeholder keeps the current selection.
            if (node != null && node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
            {
                tvTop.SelectedNode = node;
                // The bottom tree is built here and again inside Tv_TopClick, which also sets
                // proId and reloads the panel.
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                Tv_TopClick();
            }
        }

        private void tvButtom_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode selectNode = tvButtom.SelectedNode;
            if (selectNode != null)
            {
                BaseForm frm = GetForm();
                if (frm != null && frm.IsChangeData)//点击保存按钮，检查当前项目是否已经修改过数据
                {
                    if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                    {
                        SaveData();
                    }
                }
            }
            TreeNode node = tvButtom.GetNodeAt(e.X, e.Y);
            if (node != null && node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
            {
                tvButtom.SelectedNode = node;
            }
            this.tvTop.SelectedNode = null;
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        private void tbDataExport_Click(object sender, EventArgs e)
        {
            // Runs the same three checks as CheckData, in the same order, but without its initial
            // selection test; the sentinel covers the no-project case.
            int num = 0;
            List<string> notFill = Check();
            List<string> notFillFiles = CheckFiles(out num);
            List<string> notFillInfo = CheckInfo();
            if (notFillInfo.Count > 0)
            {
                string strNotFill = string.Empty;
                for (int i = 0; i < notFillInfo.Count; i++)
                {
                    if (notFillInfo[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    strNotFill += notFillInfo[i] + "，";
                }
                MessageBox.Show(strNotFill + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (notFill.Count > 0)
            {
                string strNotFill = string.Empty;
                for (int i = 0; i < notFill.Count; i++)
                {
                    if (notFill[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    strNotFill += "《" + notFill[i] + "》";
                }
                MessageBox.Show("该业务的必备材料" + strNotFill + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (notFillFiles.Count > 0)
            {
                string strNotFill = string.Empty;
                for (int i = 0; i < notFillFiles.Count; i++)
                {
                    if (notFillFiles[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    strNotFill += "《" + notFillFiles[i] + "》";
                }
                MessageBox.Show("该业务的必备材料" + strNotFill + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

            else
            {
                // Reached only when all three lists are empty, which needs a selected project
                // node. The export gets the project ID and its region root's Tag.
                ExportMDB frmExport = new ExportMDB(tvTop.SelectedNode.Tag.ToString(), tvTop.SelectedNode.Parent.Tag.ToString());
                frmExport.ShowDialog();
            }

        }

        /// <summary>
        /// 数据导入
        /// </summary>
        private void tbDataImport_Click(object sender, EventArgs e)
        {
            // The import dialog gets this window and the business type. After it closes, InitForm
            // rebuilds both trees so imported projects appear.
            ImportMDB frm = new ImportMDB(this, type);
            frm.ShowDialog();
            InitForm();
        }
        #endregion
        private void farReport_ReportProgress(int value, int max, string title)
        {
            frmProgress.Max = max;
            frmProgress.Title = title;
            frmProgress.Progress = value;
        }
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled or the text is unchanged; editing is then
            // switched off with the old text kept.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                tvTop.LabelEdit = false;
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", MessageBoxButtons.YesNo))
                {
                    // Function.CheckStr screens the new name; a rejected name cancels the edit but
                    // leaves LabelEdit on so the user can retry.
                    if (Function.CheckStr(e.Label))
                    {
                        UT_Land_Devel_TableClass Land = new UT_Land_Devel_TableClass();
                        // Rename returns false on a name clash. CancelEdit then restores the old
                        // label and LabelEdit stays on.
                        if (Land.Rename(e.Node.Tag.ToString(), e.Label, this.type))
                        {
                            tvTop.LabelEdit = false;
                            // After a successful rename the panel is reloaded, and the bottom tree
                            // is rebuilt so its root shows the new project name.
                            InitBuildInfo();
                            treeRootNodeButtom.Text = e.Label;
                            this.tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                            CreateTreeButtom(e.Node.Tag.ToString());
                        }
                        else
                        {
                            MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.CancelEdit = true;
                            tvTop.LabelEdit = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("不能包含非法字符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.CancelEdit = true;
                        tvTop.LabelEdit = true;
                    }
                }
                else
                {
                    e.CancelEdit = true;
                    tvTop.LabelEdit = false;
                }
            }
        }

        /// <summary>
        /// Handler for a menu item that the designer hides. It reads Ctn_Code from the first
        /// parameter row, or uses "0" when there are none, and int.Parse throws on a non-numeric
        /// code.
        /// </summary>
        private void tmEditDictionary_Click(object sender, EventArgs e)
        {
            SysTableClass sys = new SysTableClass();
            DataTable ctndt = sys.Get_sysCtn_Paramter();
            string ctn_Code = "0";
            if (ctndt.Rows.Count > 0)
            {
                ctn_Code = ctndt.Rows[0]["Ctn_Code"].ToString();
            }
            SelectCity frm = new SelectCity(this, 4, int.Parse(ctn_Code), 0);
            frm.ShowDialog();
            // The dialog is disposed as soon as its modal run ends.
            frm.Dispose();
        }

        private void InsertfrmState()
        {
            // Encodes the state with the same codes LoadfrmState decodes: 0 minimized, 1 normal, 2
            // maximized.
            int state = 0;
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    state = 2;
                    break;
                case FormWindowState.Minimized:
                    state = 0;
                    break;
                case FormWindowState.Normal:
                    state = 1;
                    break;

            }
            // RestoreBounds is stored while minimized, because Bounds then describes the minimized
            // window rather than its normal size and position.
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            frmState.InsertFrmState(state, bounds.X, bounds.Y, bounds.Width, bounds.Height, this.spcTop.SplitterDistance, this.spcLeft.SplitterDistance);
        }
        /// <summary>
        /// 增加项目
        /// </summary>
        private void tbNew_Click(object sender, EventArgs e)
        {
            // Adding needs the top tree focused with a region root selected; otherwise the user is
            // asked to pick a business type.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")//添加项目
            {
                DialogProject frm = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                frm.ShowDialog();
                // Rebuilds the top tree whatever the dialog's outcome. frm.pro_ID chooses the
                // selection, and a null ID falls back to the last project.
                CreateTreeTop(type, frm.pro_ID);

            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        private void tbDel_Click(object sender, EventArgs e)
        {
            // Deleting needs the top tree focused with a project selected, and then an explicit
            // Yes, because the deletion cannot be undone.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")//删除项目
            {

                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                    while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                    // The hosted form is disposed before the data goes, so no form is left editing
                    // the deleted project.
                    plLeft.Controls.Clear();

                    // A Tag of "0" is skipped, so the database is not touched for it.
                    if (tvTop.SelectedNode.Tag.ToString() != "0")
                    {
                        pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());

                        CreateTreeTop(type);
                        // After the rebuild, no selection leaves the bottom tree empty:
                        // CreateTreeButtom clears it without reading its argument when nothing is
                        // selected.
                        if (tvTop.SelectedNode == null)
                        {
                            CreateTreeButtom(type);
                        }
                        else
                        {
                            CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                        }
                        tvButtom.ExpandAll();
                    }
                }
            }
        }

        /// <summary>
        /// Empties plLeft first, then builds an unshown form for the style key held in the bottom
        /// tree's Tag. An unknown key returns null, so the panel stays empty.
        /// </summary>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();
            Form frm = null;
            switch (style)
            {
                case "LandRegistration":          //土地登记申请
                    // The business type comes from the first row of the project lookup; a project
                    // with no row makes this indexing throw.
                    frm = new LandRegistration(nodeId, pro_info.GetDataByPro_Id(nodeId).Rows[0]["Business_Type"].ToString());
                    break;
                case "OtherFiles":               //其它报件材料
                    frm = new OtherFiles(nodeId, type);
                    break;
                default:
                    break;
            }
            return frm;
        }

        /// <summary>
        /// 检查必备数据
        /// </summary>
        /// <returns></returns>
        public List<string> Check()
        {
            List<string> notFill = new List<string>();//未填写内容
            // Returns the sentinel alone unless a project is selected in the top tree and the
            // bottom selection, if any, is its root node.
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                notFill.Add("请选择要导出项目结点");
                return notFill;
            }
            else if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                notFill.Add("请选择要导出项目结点");
                return notFill;
            }
            else
            {
                DataTable checkTable = null;
                string[] fileno = null;
                //查询文件必备材料
                string strCond = null;
                // Required File_No values for the region root are joined with commas and re-split
                // on each pass. For example, rows "A" and "B,C" give {"A","B","C"}; with no rows
                // fileno stays null.
                DataTable dtNo = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
                for (int i = 0; i < dtNo.Rows.Count; i++)
                {
                    if (i == dtNo.Rows.Count - 1)
                    {
                        strCond = strCond + dtNo.Rows[i]["File_No"].ToString();
                    }
                    else
                    {
                        strCond = strCond + dtNo.Rows[i]["File_No"].ToString() + ',';
                    }

                    fileno = strCond.Split(',');
                }
                //查询必填附件的类型

                checkTable = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), fileno);

                // Each required file number with no uploaded file for proId adds its dictionary
                // display name to the list.
                if (checkTable != null && checkTable.Rows.Count > 0)
                {
                    string tmp = "";
                    foreach (DataRow chdr in checkTable.Rows)
                    {
                        string fileNo = chdr["File_No"].ToString();
                        tmp = SysTableClass.GetFileDictName(fileNo);
                        DataTable checkFilesDtbl = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNo);
                        if (!(checkFilesDtbl.Rows.Count > 0))
                        {
                            notFill.Add(tmp);
                        }

                    }
                }

                return notFill;
            }
        }
        /// <summary>
        /// 检查其他报件附件
        /// </summary>
        public List<string> CheckFiles(out int num)
        {
            // Applies the same selection rules as Check and returns num = 0 with the sentinel when
            // they fail.
            List<string> notFill = new List<string>();//未填写内容
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                notFill.Add("请选择要导出项目结点");
                num = 0;
                return notFill;
            }
            else if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                notFill.Add("请选择要导出项目结点");
                num = 0;
                return notFill;
            }
            else
            {
                int Num = 0;
                //查询文件必备材料
                DataTable dtTmp = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
                // Each row is a group of alternative file numbers plus a minimum count Num; n
                // counts the alternatives that have at least one upload for the selected project.
                for (int j = 0; j < dtTmp.Rows.Count; j++)
                {
                    int n = 0;
                    string[] arr = dtTmp.Rows[j]["File_No"].ToString().Split(',');
                    DataTable checkTable = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), arr);

                    Num = Convert.ToInt32(dtTmp.Rows[j]["Num"]);
                    for (int i = 0; i < arr.Length; i++)
                    {
                        int m = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), arr[i]);
                        if (m > 0)
                        {
                            n++;
                        }
                    }
                    // The first group with too few uploads ends the check. Its still-missing names
                    // and its Num are returned. For example, group "X,Y,Z" with Num 2 and only X
                    // uploaded gives n = 1, so the names of the missing required members and num =
                    // 2 are returned.
                    if (n < Num)
                    {

                        if (checkTable != null && checkTable.Rows.Count > 0)
                        {
                            string tmp = "";
                            foreach (DataRow chdr in checkTable.Rows)
                            {
                                string fileNo = chdr["File_No"].ToString();
                                tmp = SysTableClass.GetFileDictName(fileNo);
                                DataTable checkFilesDtbl = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNo);
                                if (!(checkFilesDtbl.Rows.Count > 0))
                                {
                                    notFill.Add(tmp);
                                }

                            }
                            num = Num;
                            return notFill;
                        }
                    }
                }
                // With no failing group the list is empty, and num is the Num of the last group,
                // or 0 when there are none.
                num = Num;
                return notFill;
            }
        }

        /// <summary>
        /// 检查必备信息
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {
            // The rules are read for the business type before the selection test, whose failure
            // returns the sentinel alone.
            DataTable dt = sys_check.GetDataByType(type);
            List<string> tableName = new List<string>();
            List<string> fieldName = new List<string>();
            List<string> notFill = new List<string>();//未填写内容
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                notFill.Add("请选择要导出项目结点");
                return notFill;
            }
            else if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                notFill.Add("请选择要导出项目结点");
                return notFill;
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Only a table name that differs from the previous one is added. Repeats
                        // that are not next to each other are kept, so rules grouped by Table_Name
                        // give one pass per table.
                        if (tableName.Count == 0)
                        {
                            tableName.Add(dr["Table_Name"].ToString());
                        }
                        else if (dr["Table_Name"].ToString() != tableName[tableName.Count - 1])
                        {
                            tableName.Add(dr["Table_Name"].ToString());
                        }
                    }

                }


                for (int i = 0; i < tableName.Count; i++)
                {
                    DataTable ckDt = sys_check.GetDataByTabName(tableName[i]);
                    if (ckDt.Rows.Count > 0)
                    {
                        // When this project-level flag is set, the two land date fields are left
                        // out of the required-field check.
                        bool DYCheck = sys_check.GetDYCheck(tvTop.SelectedNode.Tag.ToString());
                        foreach (DataRow dr in ckDt.Rows)
                        {
                            string Field = dr["Field_Name"].ToString();
                            if (DYCheck && (Field.ToUpper() == "LAND_STARTDATE" || Field.ToUpper() == "LAND_ENDDATE"))
                            {
                                continue;
                            }
                            DataTable ckDt2 = sys_check.GetCheck(Field, tableName[i], tvTop.SelectedNode.Tag.ToString());

                            if (ckDt2.Rows.Count > 0)
                            {
                                // A blank or whitespace value adds the rule's remark text. A
                                // project with no row in that table adds nothing.
                                if (string.IsNullOrEmpty(ckDt2.Rows[0][Field].ToString().Trim()))
                                {
                                    notFill.Add(dr["remark"].ToString());
                                }
                            }

                        }
                    }
                }
                return notFill;
            }
        }

        /// <summary>
        /// 项目树重绘
        /// </summary>
        private void Tv_TopClick()
        {
            if (tvTop.SelectedNode != null)
            {

                // Setting proId here is what makes Check, CheckFiles and LoadFrm work on the newly
                // clicked project.
                treeRootNodeButtom.Name = "tvButtonRoot";
                treeRootNodeButtom.ContextMenuStrip = null;
                proId = tvTop.SelectedNode.Tag.ToString();
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                tvButtom.ExpandAll();
                // Reloads the panel for the project, then enables the commands for the node type.
                InitBuildInfo();
                CheckToolsAndMenu(tvTop.SelectedNode, 1);
            }
            else
            {
                this.tvButtom.Nodes.Clear();
            }
        }

        /// <summary>
        /// 加载底层树的节点
        /// </summary>
        private void tvButtom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AfterSelect fires after the selection has moved, so the commands follow the new
            // node.
            CheckToolsAndMenu(e.Node, 1);
            BaseForm tmpFrm = null;
            if (plLeft.Controls.Count > 0)
            {
                // A direct cast: a hosted control that is not a BaseForm throws here.
                tmpFrm = (BaseForm)plLeft.Controls[0];
            }

            if (tmpFrm != null && tmpFrm.IsChangeData)
            {
                if (tmpFrm.Name.Trim().ToUpper() != "OTHERFILES")
                {
                    if (tmpFrm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        // The save must run here, before LoadFrm disposes the current form to make
                        // room for the next one.
                        if (MessageBox.Show("信息已经修改,需要保存吗！", "系统提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            SaveData();
                        }
                    }
                }
            }

            // The project root and untagged placeholder nodes leave the current form in place;
            // section nodes load their form for proId.
            if (e.Node != null && e.Node.Name != "rootNode" && e.Node.Tag != null)
            {
                string nName = this.tvButtom.SelectedNode.Tag.ToString();
                BaseForm frm = (BaseForm)LoadFrm(nName, proId);
                if (frm != null)
                {
                    frm.TopLevel = false;
                    frm.Show();
                    plLeft.Controls.Add(frm);
                }
            }
        }
        private void tmHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception opening the help file is reported with the path that was tried.
                FileViewer.Open(SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + SysfilePath + "），是否已被删除", "系统提示");
            }
        }
        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // Shows the about dialog modally.
            About frm = new About();
            frm.ShowDialog();
        }

        private void tsUpdate_Click(object sender, EventArgs e)
        {
            // Shows the update log dialog modally.
            UpdateJournal frm = new UpdateJournal();
            frm.ShowDialog();
        }
    }
}
