/*
 * Main window for geological-hazard submissions. It shows two stacked trees on the left and a
 * panel on the right (plLeft) that hosts one embedded BaseForm at a time. The top tree lists
 * business categories from the code dictionary, each a node named nodeRoot tagged with its
 * category code, with that category's projects beneath as nodeProject nodes tagged with the
 * project id. Selecting a project sets the shared field proId and rebuilds the bottom tree, whose
 * leaves carry the key of the sub-form that LoadFrm places in plLeft. Check, CheckFiles and
 * CheckInfo each return a list of missing items, and both checking and export report the first
 * non-empty list in a fixed priority. Window geometry and splitter positions are read from
 * FrmState in the constructor and written back when the user confirms exit.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// 地质灾害报盘主窗体
    /// </summary>
    public class Geologic_HDMainWindow : Form
    {   
        /// <summary>
        /// 窗体自定义项目Id
        /// </summary>
        string proId;
        /// <summary>
        /// 窗体自定义项目数据Id--用来做增加/修改/删除的
        /// </summary>
        public string proDataId;

        /// <summary>
        /// Business type given to the constructor; it selects the dictionary categories for the top
        /// tree and the rules read by CheckInfo, and it is passed on to rename, import, new-project
        /// and OtherFiles calls.
        /// </summary>
        string type = "";
        /// <summary>
        /// 系统表操作类
        /// </summary>
        SysTableClass sysTableClass = new SysTableClass();
        /// <summary>
        /// 附件信息操作类
        /// </summary>
        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        /// <summary>
        /// 编码字典表操作类
        /// </summary>
        DictionaryServices dictionaryServices = new DictionaryServices();
        /// <summary>
        /// 附加文件操作类
        /// </summary>
        sys_AnyFileServices sys_any = new sys_AnyFileServices();
        /// <summary>
        /// 系统检查操作类
        /// </summary>
        sysCheckServices sys_check = new sysCheckServices();
        /// <summary>
        /// Its GetData result decides in InitBuildInfo whether the project information form is
        /// shown.
        /// </summary>
        UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();
        TvTopServices tvTopServices = new TvTopServices();
        /// <summary>
        /// 界面数据加载
        /// </summary>
        FrmState frmState = new FrmState();
        DataTable dvDataTable = new DataTable();
        /// <summary>
        /// Progress dialog whose maximum, title and value are set by farReport_ReportProgress.
        /// </summary>
        frmProgressBar frmProgress = new frmProgressBar();
        /// <summary>
        /// Detached node whose name and context menu are reset whenever a project becomes current,
        /// and whose Text follows a successful rename in tvTop.
        /// </summary>
        TreeNode treeRootNodeButtom = new TreeNode();
        /// <summary>
        /// 是否关闭
        /// </summary>
        bool checkClose = false;
        /// <summary>
        /// 帮助文件路径
        /// </summary>
        string SysfilePath = SysParams.strHelpFolder + "\\四川省国土资源金土工程报盘软件-地质灾害审批用户使用手册.chm";
        /// <summary>
        /// 项目信息操作类
        /// </summary>
        Pro_Info_Services pro_info = new Pro_Info_Services();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="buessType">业务类型</param>
        public Geologic_HDMainWindow(string buessType)
        {
            // type is assigned first because InitForm hands it to CreateTreeTop.
            type = buessType;
            // Controls must exist before LoadfrmState sets splitter distances and before InitForm
            // fills the trees.
            InitializeComponent();
            LoadfrmState();
            // Trees are built after geometry is restored, so the first selection and sub-form
            // appear in the restored layout.
            InitForm();
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitForm()
        {
            // CreateTreeTop already selects a project and builds the bottom tree; the call below
            // rebuilds the bottom tree for whatever node ended up selected.
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            {
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// 加载界面数据
        /// </summary>
        void LoadfrmState()
        {
            // Each row pairs a Key naming a setting with its stored Value.
            DataTable dt = new DataTable();
            dt = frmState.LoadFrmState();
            // Coordinates default to 0, so without stored values the window opens at the screen's
            // top-left corner (StartPosition is Manual).
            int x = 0;
            int y = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows with an empty Value are skipped, so the designer default for that setting
                // stays in effect.
                if (dt.Rows[i]["Value"].ToString() != "")
                {
                    switch (dt.Rows[i]["Key"].ToString())
                    {
                        case "窗体状态":
                            // Codes match InsertfrmState: 0 minimized, 1 normal, and any other
                            // value (2 when saved by this class) maximized.
                            if (dt.Rows[i]["Value"].ToString() == "0")
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            else if (dt.Rows[i]["Value"].ToString() == "1")
                            {
                                this.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                this.WindowState = FormWindowState.Maximized;
                            }
                            break;
                        case "窗体在屏幕中的Y坐标":
                            // int.Parse throws FormatException on a non-numeric value; nothing
                            // here catches it, so it leaves the constructor.
                            y = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "窗体在屏幕中的X坐标":
                            x = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的宽度":
                            this.Width = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的高度":
                            this.Height = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏横向位置":
                            // spcTop divides the trees from plLeft; spcLeft is horizontal and
                            // divides tvTop from tvButtom.
                            spcTop.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏纵向位置":
                            spcLeft.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                    }
                }
            }
            // Location is applied after the loop so X and Y take effect together whatever order
            // the rows arrive in.
            this.Location = new Point(x, y);
        }

        /// <summary>
        /// 在主窗体关闭之前，需要先判断是否存在尚未保存的项目，若当前项目中存在尚未保存的工程资料数据，则会给出选择提示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When checkClose is true the window closes with no prompt and no state saved.
            if (!checkClose)
            {
                DialogResult isClose = MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo);
                if (isClose == DialogResult.Yes)
                {
                    // Geometry is stored as soon as exit is confirmed, before any unsaved-data
                    // prompt.
                    InsertfrmState();
                    BaseForm frm = GetForm();
                    if (frm != null && frm.IsChangeData)
                    {
                        // The OtherFiles sub-form never triggers this prompt; its Name is trimmed
                        // and upper-cased before comparing.
                        if (frm.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            DialogResult result = MessageBox.Show("你已修改过数据，是否需要先进行保存！", "系统提示", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                // Saving here calls the sub-form directly without its CheckData
                                // validation, and closing continues whatever SaveData returns.
                                frm.SaveData();
                            }
                            else
                            {
                                // Answering No lets the close proceed and the pending edits are
                                // dropped with the window.
                                e.Cancel = false;
                            }
                        }
                    }
                    // copy.txt in the startup folder is deleted on every confirmed exit when it
                    // exists.
                    string copyMdb = Application.StartupPath + "\\copy.txt";
                    FileInfo copychangeMDBFile = new FileInfo(copyMdb);
                    if (copychangeMDBFile.Exists)
                    {
                        copychangeMDBFile.Delete();
                    }
                }
                else
                {
                    // Answering No to the exit question keeps the window open.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 获取当前显示的子窗体
        /// </summary>
        /// <returns></returns>
        private BaseForm GetForm()
        {
            // plLeft holds at most one sub-form because every loader disposes its content first,
            // so the first control is the current one; an empty panel or a non-BaseForm control
            // yields null.
            foreach (Control c in plLeft.Controls)
            {
                // The loop body returns on its first pass; the loop only serves to reach the first
                // control.
                return c as BaseForm;
            }
            return null;
        }
        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“保存”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            // Exceptions from validation or saving are caught and shown with their message; none
            // propagate.
            try
            {
                BaseForm frame;
                if ((frame = GetForm()) != null)
                {
                    string msg = string.Empty;
                    // A failed validation shows the sub-form's message and skips saving.
                    if (!frame.CheckData(out msg))
                    {
                        MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // When SaveData returns false no message is shown here.
                        bool flag = frame.SaveData();
                        if (flag)
                        {
                            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 检查指定节点下的工具、菜单状态
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="endbleStyle"></param>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            // A null node or one of the placeholder or bottom-root nodes leaves every button and
            // menu state as it was.
            if (treeNode != null)
            {
                // tnVirNo1 and tnVirNo2 are the blank nodes added at the top of each tree;
                // rootNode is the project node of the bottom tree.
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")
                {
                    string name = treeNode.Name;
                    switch (name)
                    {
                        // A project node in the top tree enables every listed toolbar button and
                        // menu item.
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
                        // Any other node gets the same states except the export menu item, which
                        // is disabled; the export toolbar button stays enabled.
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
        /// 检查当前节点下的业务数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        private void CheckData()
        {
            // The check starts when either tree has a tagged selection, but each of the three
            // checks itself requires tvTop's selection to be a project node and otherwise returns
            // the select-project marker.
            if ((tvTop.SelectedNode != null && tvTop.SelectedNode.Tag != null) || (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Tag != null))
            {
                int num = 0;
                // All three checks run before anything is reported, so num is already filled when
                // the attachment branch reads it.
                List<string> missingFiles = Check();
                List<string> missingAttachments = CheckFiles(out num);
                List<string> missingInfo = CheckInfo();
                string text;
                // Only one category is reported per run, in priority order: empty required fields,
                // then missing required files, then attachment groups short of their count.
                if (missingInfo.Count > 0)
                {
                    text = "";
                    for (int i = 0; i < missingInfo.Count; i++)
                    {
                        // This marker text is what each check returns when no project is selected;
                        // it becomes a select-project warning and ends the check.
                        if (missingInfo[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Each name gets a trailing separator; for missing ["A","B"] the message
                        // reads "A，B，是必填项,不能为空！".
                        text += missingInfo[i] + "，";

                    }
                    MessageBox.Show(text + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (missingFiles.Count > 0)
                {
                    text = "";
                    for (int i = 0; i < missingFiles.Count; i++)
                    {
                        if (missingFiles[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Each file name is wrapped in book-title marks and appended with no
                        // separator between them.
                        text += "《" + missingFiles[i] + "》";

                    }
                    MessageBox.Show("该业务的必备材料" + text + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (missingAttachments.Count > 0)
                {
                    text = "";
                    for (int i = 0; i < missingAttachments.Count; i++)
                    {
                        if (missingAttachments[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        text += "《" + missingAttachments[i] + "》";

                    }
                    // num is the required count of the first group that fell short; for a group
                    // needing 2 of 3 files the message ends with "必须上传其中2条附件".
                    MessageBox.Show("该业务的必备材料" + text + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("检查通过！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Reached only when neither tree has a tagged selection.
                MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        /// <summary>
        /// 用于显示不同节点的项目基本信息
        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // Disposing a child removes it from plLeft, which is what ends the while loop; Clear
            // follows so the collection is empty before anything is added.
            plLeft.Controls.Clear();
            // With no selection the lookup below uses an empty id.
            string nodeId = "";
            if (tvTop.SelectedNode != null)
            {
                nodeId = tvTop.SelectedNode.Tag.ToString();
            }
            // The information form appears only when this lookup returns at least one row for the
            // selected tag.
            DataTable dt = blProjBuild.GetData(nodeId);
            if (dt.Rows.Count >= 1)
            {
                if (tvTop.SelectedNode != null)
                {
                    // A category node has a category code as Tag, not a project id, so no form is
                    // built for it.
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        Geologic_HD_InFo ucBldProj = new Geologic_HD_InFo(tvTop.SelectedNode.Tag.ToString());
                        // TopLevel must be false before a Form can be added to another control's
                        // Controls collection; WinForms throws otherwise.
                        ucBldProj.TopLevel = false;
                        ucBldProj.Show();
                        this.plLeft.Controls.Add(ucBldProj);
                    }
                }
            }
        }

        /// <summary>
        /// 创建顶层树状列表节点
        /// </summary>
        /// <param name="type">业务性质标志</param>
        public void CreateTreeTop(string type)
        {
            // Rebuilds the whole top tree from the database, dropping all previous nodes and the
            // selection.
            tvTop.Nodes.Clear();

            // Two blank nodes sit at the top; the mouse handlers ignore clicks on them.
            TreeNode tnVirNo1 = new TreeNode();
            tnVirNo1.Name = "tnVirNo1";

            TreeNode tnVirNo2 = new TreeNode();
            tnVirNo2.Name = "tnVirNo2";
            tvTop.Nodes.Add(tnVirNo1);
            tvTop.Nodes.Add(tnVirNo2);

            // Each dictionary row for the business type becomes one category node with its child
            // name as label and its child code as Tag.
            DataTable dTableCity = dictionaryServices.GetDataByType(type);
            foreach (DataRow dr in dTableCity.Rows)
            {
                string do_type = null;
                DataTable dTable = tvTopServices.GetData(type);
                TreeNode treeNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());
                do_type = dr["ID_CHILD_CODE"].ToString();
                treeNode.Name = "nodeRoot";
                treeNode.Tag = do_type;
                // Each category gets a context menu whose single button runs tbNew_Click.
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                ToolStripButton toolStripButton = new ToolStripButton("增新项目");
                toolStripButton.Width = 60;
                toolStripButton.Click += new EventHandler(tbNew_Click);
                contextMenuStrip.Items.Add(toolStripButton);
                treeNode.ContextMenuStrip = contextMenuStrip;
                tvTop.Nodes.Add(treeNode);

                // Projects of this category are looked up by the category code.
                DataTable dt = pro_info.GetData(do_type);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each project node gets its own menu with delete and rename buttons bound to
                    // the toolbar handlers.
                    ContextMenuStrip contextMenuStrip2 = new ContextMenuStrip();
                    ToolStripButton toolStripButton2 = new ToolStripButton();
                    TreeNode TreeproNode = new TreeNode(dt.Rows[i]["Pro_Name"].ToString());
                    TreeproNode.Name = "nodeProject";
                    TreeproNode.Tag = dt.Rows[i]["ID"].ToString();
                    toolStripButton2 = new ToolStripButton("删除项目");
                    toolStripButton2.Width = 60;
                    toolStripButton2.Click += new EventHandler(tbDel_Click);
                    contextMenuStrip2.Items.Add(toolStripButton2);
                    //重命名
                    toolStripButton2 = new ToolStripButton("重命名");
                    toolStripButton2.Width = 60;
                    toolStripButton2.Click += new EventHandler(tbEditName_Click);
                    contextMenuStrip2.Items.Add(toolStripButton2);
                    TreeproNode.ContextMenuStrip = contextMenuStrip2;
                    treeNode.Nodes.Add(TreeproNode);

                    // The last project of each category is selected in turn, so after the loop the
                    // selection is the last project of the last category that has any; with no
                    // projects at all, proId keeps its previous value.
                    if (i == dt.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = TreeproNode;
                        treeRootNodeButtom.ContextMenuStrip = null;
                        treeRootNodeButtom.Name = "tvButtonRoot";
                        proId = TreeproNode.Tag.ToString();
                    }
                }
            }
            // Bottom tree, information panel and tool states are refreshed from the new selection,
            // in that order.
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }

        /// <summary>
        /// 创建底层树状列表节点
        /// </summary>
        public void CreateTreeButtom(string projId)
        {
            // The bottom tree is emptied up front, so every exit path leaves no stale nodes.
            tvButtom.Nodes.Clear();
            if (tvTop.SelectedNode != null)
            {
                // A category node selected in tvTop leaves the bottom tree empty.
                if (!tvTop.SelectedNode.Name.Equals("nodeRoot"))
                {
                    tvButtom.Nodes.Clear();
                    string proName = string.Empty;
                    // A project id of "0" or an empty string produces no nodes, only ExpandAll on
                    // an empty tree.
                    if (projId != "0" && projId.Length > 0)
                    {
                        DataTable dt = pro_info.GetDataByPro_Id(projId);
                        if (dt.Rows.Count > 0)
                        {
                            // When the project row is missing, the root node is created with an
                            // empty label.
                            proName = dt.Rows[0]["Pro_Name"].ToString();
                        }

                        // Placeholders come first here too, added in the order tnVirNo2, tnVirNo1.
                        TreeNode tnVirNo2 = new TreeNode();
                        tnVirNo2.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(tnVirNo2);
                        TreeNode tnVirNo1 = new TreeNode();
                        tnVirNo1.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(tnVirNo1);

                        TreeNode propTNode = new TreeNode(proName);
                        // The bottom root is tagged "0" and named rootNode; the checks accept a
                        // bottom selection only when it is this node or nothing.
                        propTNode.Tag = "0";
                        propTNode.Name = "rootNode";
                        tvButtom.Nodes.Add(propTNode);
                        propTNode.Expand();
                        //项目基本信息
                        TreeNode indexNode = new TreeNode("项目基本信息");
                        // Leaf tags are the keys LoadFrm switches on to pick which sub-form to
                        // create.
                        indexNode.Tag = "Geologic_HD_InFo";
                        propTNode.Nodes.Add(indexNode);
                        //其它报件材料
                        TreeNode tnode = new TreeNode("其他报件材料");
                        tnode.Tag = "OtherFiles";
                        propTNode.Nodes.Add(tnode);
                    }
                    tvButtom.ExpandAll();
                    // When a bottom node is selected, the method runs again with that node's Tag
                    // in place of the project id.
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
            {
                tvButtom.Nodes.Clear();
            }
        }
        /// <summary>
        /// 创建顶层树状列表节点，并选中指定项目
        /// </summary>
        /// <param name="type">业务性质标志</param>
        /// <param name="prjoId">要选中的项目Id</param>
        public void CreateTreeTop(string type, string prjoId)
        {
            // Builds the same tree as the single-argument overload, but selects the project whose
            // id matches prjoId.
            tvTop.Nodes.Clear();

            TreeNode tnVirNo1 = new TreeNode();
            tnVirNo1.Name = "tnVirNo1";

            TreeNode tnVirNo2 = new TreeNode();
            tnVirNo2.Name = "tnVirNo2";
            tvTop.Nodes.Add(tnVirNo1);
            tvTop.Nodes.Add(tnVirNo2);

            DataTable dTableCity = dictionaryServices.GetDataByType(type);
            foreach (DataRow dr in dTableCity.Rows)
            {
                string do_type = null;
                DataTable dTable = tvTopServices.GetData(type);
                TreeNode treeNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());
                do_type = dr["ID_CHILD_CODE"].ToString();
                treeNode.Name = "nodeRoot";
                treeNode.Tag = do_type;
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                // Category menus here also route to tbNew_Click.
                ToolStripButton toolStripButton = new ToolStripButton("新增项目");
                toolStripButton.Width = 60;
                toolStripButton.Click += new EventHandler(tbNew_Click);
                contextMenuStrip.Items.Add(toolStripButton);
                treeNode.ContextMenuStrip = contextMenuStrip;
                tvTop.Nodes.Add(treeNode);

                DataTable dt = pro_info.GetData(do_type);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ContextMenuStrip contextMenuStrip2 = new ContextMenuStrip();
                    ToolStripButton toolStripButton2 = new ToolStripButton();
                    TreeNode TreeproNode = new TreeNode(dt.Rows[i]["Pro_Name"].ToString());
                    TreeproNode.Name = "nodeProject";
                    TreeproNode.Tag = dt.Rows[i]["ID"].ToString();
                    toolStripButton2 = new ToolStripButton("删除项目");
                    toolStripButton2.Width = 60;
                    toolStripButton2.Click += new EventHandler(tbDel_Click);
                    contextMenuStrip2.Items.Add(toolStripButton2);
                    //重命名
                    toolStripButton2 = new ToolStripButton("重命名");
                    toolStripButton2.Width = 60;
                    toolStripButton2.Click += new EventHandler(tbEditName_Click);
                    contextMenuStrip2.Items.Add(toolStripButton2);
                    TreeproNode.ContextMenuStrip = contextMenuStrip2;
                    treeNode.Nodes.Add(TreeproNode);

                    // With an id given, only the project whose ID equals the trimmed id is
                    // selected and becomes proId; when no row matches, this loop changes neither
                    // the selection nor proId.
                    if (prjoId != null)
                    {
                        if (dt.Rows[i]["ID"].ToString() == prjoId.Trim())
                        {
                            tvTop.SelectedNode = TreeproNode;
                            proId = prjoId;
                        }
                    }
                    else
                    {
                        // With a null id the overload falls back to the last-project rule of the
                        // single-argument version.
                        if (i == dt.Rows.Count - 1)
                        {
                            tvTop.SelectedNode = TreeproNode;
                            treeRootNodeButtom.ContextMenuStrip = null;
                            treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = TreeproNode.Tag.ToString();
                        }
                    }
                }
            }
            // Follow-up refresh matches the other overload, so the newly chosen project drives the
            // bottom tree and panel.
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }
        /// <summary>
        /// 创建树状节点右键菜单
        /// </summary>
        /// <param name="title">菜单标题</param>
        /// <param name="action">菜单类型,1新增，2删除，3修改 4.导入5.导出 </param>
        /// <returns></returns>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            // Builds one context-menu button whose click handler is chosen by action: 1 new, 2
            // delete, 3 rename, 4 import, 5 export; any other code returns a button with no
            // handler.
            ToolStripButton toolStripButton = new ToolStripButton(title);
            toolStripButton.Width = 100;
            switch (action)
            {
                //1新增
                case 1:
                    toolStripButton.Click += new EventHandler(tbNew_Click);
                    break;
                //2删除
                case 2:
                    toolStripButton.Click += new EventHandler(tbDel_Click);
                    break;
                //3修改
                case 3:
                    toolStripButton.Click += new EventHandler(tbEditName_Click);
                    break;
                //4导入
                case 4:
                    toolStripButton.Click += new EventHandler(tbDataImport_Click);
                    break;
                //5导出
                case 5:
                    toolStripButton.Click += new EventHandler(tbDataExport_Click);
                    break;
            }
            return toolStripButton;
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“撤销”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCancel_Click(object sender, EventArgs e)
        {
            // Asks the hosted sub-form to run its InitForm; with an empty panel nothing happens.
            InitSubForm();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitSubForm()
        {
            BaseForm frame;
            if ((frame = GetForm()) != null)
                frame.InitForm();
        }
        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“退出”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the exit confirmation and save prompts in
            // MainWindow_FormClosing still apply.
            this.Close();
        }
        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“重命名”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEditName_Click(object sender, EventArgs e)
        {
            // Renaming starts only in the tree that currently has focus, and category nodes in
            // tvTop cannot be renamed.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                // LabelEdit is switched on only for this edit; tvTop_AfterLabelEdit turns it off
                // again once the rename is accepted or abandoned.
                tvTop.LabelEdit = true;
                tvTop.SelectedNode.BeginEdit();
            }
            else if (tvButtom.Focused && tvButtom.SelectedNode != null)
            {
                tvButtom.LabelEdit = true;
                tvButtom.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“树视图中的节点”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_MouseDown(object sender, MouseEventArgs e)
        {
            // The old selection is inspected before the click moves it, so the unsaved prompt
            // concerns the form being left.
            TreeNode treeNode = tvTop.SelectedNode;
            if (treeNode != null)
            {
                BaseForm frame;
                if ((frame = GetForm()) != null && frame.IsChangeData)
                {
                    if (frame.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        DialogResult result = MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // Yes saves with validation through SaveData; No keeps the edits only
                            // until the panel is replaced below.
                            SaveData();
                        }
                    }
                }
            }
            // The node under the mouse is looked up directly, so selection changes on mouse down;
            // blank area and placeholder nodes leave everything unchanged.
            TreeNode tn = tvTop.GetNodeAt(e.X, e.Y);
            if (tn != null && tn.Name != "tnVirNo1" && tn.Name != "tnVirNo2")
            {
                tvTop.SelectedNode = tn;
                // Bottom tree is built here and again inside Tv_TopClick, which also sets proId
                // and reloads the panel.
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                Tv_TopClick();
            }
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“树视图中的节点”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvButtom_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode treeNode = tvButtom.SelectedNode;
            if (treeNode != null)
            {
                BaseForm frame;
                if ((frame = GetForm()) != null && frame.IsChangeData)
                {
                    // Unlike the top tree, the OtherFiles form is not exempt from this prompt.
                    DialogResult result = MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        SaveData();
                    }
                }
            }
            TreeNode tn = tvButtom.GetNodeAt(e.X, e.Y);
            if (tn != null && tn.Name != "tnVirNo1" && tn.Name != "tnVirNo2")
            {
                // Setting SelectedNode raises AfterSelect, which loads the matching sub-form into
                // plLeft.
                tvButtom.SelectedNode = tn;
            }
            // Every mouse down here clears tvTop's selection; proId is untouched, but checks and
            // export then report no project until one is clicked in tvTop again.
            tvTop.SelectedNode = null;
        }
        /// <summary>
        /// 导出功能：从地质灾害报件系统中导出报盘文件的过程。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDataExport_Click(object sender, EventArgs e)
        {
            // Runs the same three checks with the same priority as CheckData, but with export
            // wording.
            int num = 0;
            List<string> missingFiles = Check();
            List<string> missingAttachments = CheckFiles(out num);
            List<string> missingInfo = CheckInfo();
            string text;
            if (missingInfo.Count > 0)
            {
                text = "";
                for (int i = 0; i < missingInfo.Count; i++)
                {
                    if (missingInfo[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    text += missingInfo[i] + "，";
                    
                }
                MessageBox.Show(text + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (missingFiles.Count > 0)
            {
                text = "";
                for (int i = 0; i < missingFiles.Count; i++)
                {
                    if (missingFiles[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    text += "《" + missingFiles[i] + "》";
                    
                }
                MessageBox.Show("该业务的必备材料" + text + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (missingAttachments.Count > 0)
            {
                text = "";
                for (int i = 0; i < missingAttachments.Count; i++)
                {
                    if (missingAttachments[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    text += "《" + missingAttachments[i] + "》";
                  
                }
                MessageBox.Show("该业务的必备材料" + text + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Reaching here means every check returned empty, which requires tvTop's selection
                // to be a project node, so the node and its category parent both exist; the dialog
                // receives the project id and category code.
                ExportMDB emd = new ExportMDB(tvTop.SelectedNode.Tag.ToString(), tvTop.SelectedNode.Parent.Tag.ToString());
                emd.ShowDialog();
            }
        }


        /// <summary>
        /// 导入功能：向地质灾害报件系统中导入报盘信息数据及附件文件的过程。一次导入一个项目。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDataImport_Click(object sender, EventArgs e)
        {
            // The dialog gets this window and the business type; after it closes InitForm rebuilds
            // both trees whatever the import's outcome.
            ImportMDB imd = new ImportMDB(this, type);
            imd.ShowDialog();
            InitForm();
        }
        /// <summary>
        /// 显示当前的工作进度
        /// </summary>
        /// <param name="value"></param>
        /// <param name="max"></param>
        /// <param name="title"></param>
        private void farReport_ReportProgress(int value, int max, string title)
        {
            // Max and Title are set before Progress in each update.
            frmProgress.Max = max;
            frmProgress.Title = title;
            frmProgress.Progress = value;
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“重命名”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the user cancels the edit; the node keeps its old text and
            // editing is switched off.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                tvTop.LabelEdit = false;
                return;
            }
            DialogResult result = MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // Function.CheckStr screens the new name before anything is written.
                if (Function.CheckStr(e.Label))
                {
                    UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();
                    // Rename gets the project id from the node's Tag; a false result is treated as
                    // a name conflict.
                    if (blProjBuild.Rename(e.Node.Tag.ToString(), e.Label, type))
                    {
                        tvTop.LabelEdit = false;
                        // After a successful rename the information panel and bottom tree are
                        // rebuilt so they show the new name.
                        InitBuildInfo();
                        treeRootNodeButtom.Text = e.Label;
                        tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                        CreateTreeButtom(e.Node.Tag.ToString());
                    }
                    else
                    {
                        MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // CancelEdit restores the old label, and LabelEdit stays on so the user
                        // can try another name.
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
                // Declining the confirmation drops the new label and ends label editing.
                e.CancelEdit = true;
                tvTop.LabelEdit = false;
            }

        }
        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“编辑字典”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmEditDictionary_Click(object sender, EventArgs e)
        {
            // The administrative code defaults to "0" when no parameter row exists; a non-numeric
            // stored code makes int.Parse throw.
            SysTableClass sysTableClass = new SysTableClass();
            DataTable dt = sysTableClass.Get_sysCtn_Paramter();
            string ctnCode = "0";
            if (dt.Rows.Count > 0)
            {
                ctnCode = dt.Rows[0]["Ctn_Code"].ToString();
            }
            SelectCity selectCity = new SelectCity(this, 4, int.Parse(ctnCode), 0);
            selectCity.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            selectCity.Dispose();
        }
        /// <summary>
        /// 自定义保存界面参数设置
        /// </summary>
        void InsertfrmState()
        {
            // Encodes the window state as 0 minimized, 1 normal, 2 maximized, the inverse of
            // LoadfrmState.
            int t = 0;
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    t = 2;
                    break;
                case FormWindowState.Minimized:
                    t = 0;
                    break;
                case FormWindowState.Normal:
                    t = 1;
                    break;
            }
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            // Splitter distances are stored with the bounds so LoadfrmState can restore both
            // panes.
            frmState.InsertFrmState(t, bounds.X, bounds.Y,
                bounds.Width, bounds.Height, spcTop.SplitterDistance, spcLeft.SplitterDistance);
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“增加”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNew_Click(object sender, EventArgs e)
        {
            // A new project needs a focused category node; its code and the business type go to
            // the dialog.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")
            {
                DialogProject dialogProject = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                dialogProject.ShowDialog();
                // The tree is rebuilt to select the new project's id; when pro_ID is null the
                // overload selects the last project instead.
                CreateTreeTop(type, dialogProject.pro_ID);
            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“删除”时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDel_Click(object sender, EventArgs e)
        {
            // Deletion needs tvTop focused on a project node; category nodes are refused.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                    // The sub-form is disposed before deletion so it does not stay bound to the
                    // removed project.
                    plLeft.Controls.Clear();
                    // A Tag of "0" is never deleted.
                    if (tvTop.SelectedNode.Tag.ToString() != "0")
                    {
                        // All data of the project is deleted by its id.
                        pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());//报盘信息表进行删除项目操作
                        // Rebuilding selects the last remaining project and resets proId to it.
                        CreateTreeTop(type);
                        if (tvTop.SelectedNode == null)
                        {
                            // Here tvTop has no selection, so CreateTreeButtom only clears the
                            // bottom tree whatever id is passed.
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
        /// 根据树视图中节点的信息载入菜单信息
        /// </summary>
        /// <param name="style"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // The current sub-form is disposed before the new one is created; an unknown style
            // returns null and leaves the panel empty.
            plLeft.Controls.Clear();
            Form subForm = null;
            switch (style)
            {
                case "Geologic_HD_InFo":
                    // nodeId is the project id the caller supplies, proId in
                    // tvButtom_AfterSelect_1.
                    subForm = new Geologic_HD_InFo(nodeId);
                    break;
                case "OtherFiles":
                    // The attachments form also needs the business type.
                    subForm = new OtherFiles(nodeId, type);
                    break;
            }
            return subForm;
        }

        /// <summary>
        /// 检查方法
        /// </summary>
        /// <returns></returns>
        public List<string> Check()
        {
            // Returns the display names of required files with no upload for the current project,
            // or just the select-project marker.
            List<string> missingFiles = new List<string>();
            // tvTop must select a project node, and the bottom tree may select only its root or
            // nothing.
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                missingFiles.Add("请选择要导出项目结点");
                return missingFiles;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                missingFiles.Add("请选择要导出项目结点");
                return missingFiles;
            }
            DataTable dtRequire = null;
            string[] fileNo = null;
            string allFileNo = null;
            // File groups are looked up by the category code held on the project's parent node.
            DataTable fileGroups = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
            for (int i = 0; i < fileGroups.Rows.Count; i++)
            {
                // Group lists are joined with commas and split again; groups "A,B" and "C" give
                // ["A","B","C"]. With no groups fileNo stays null.
                if (i == fileGroups.Rows.Count - 1)                    // 如果是部件文件最后一行
                {
                    allFileNo += fileGroups.Rows[i]["File_No"].ToString();

                }
                else
                {

                    allFileNo += fileGroups.Rows[i]["File_No"].ToString() + ",";
                }
                fileNo = allFileNo.Split(',');
            }

            // Required file rows are looked up for the category and the collected file numbers.
            dtRequire = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), fileNo);
            if (dtRequire != null && dtRequire.Rows.Count > 0)
            {
                string fileName = "";
                foreach (DataRow dr in dtRequire.Rows)
                {
                    string strFileNo = dr["File_No"].ToString();
                    fileName = SysTableClass.GetFileDictName(strFileNo);
                    // Uploads are looked up by proId and file number; a file with no row is added
                    // under its dictionary name.
                    DataTable uploaded = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, strFileNo);
                    if (!(uploaded.Rows.Count > 0))
                    {
                        missingFiles.Add(fileName);
                    }
                }
            }
            return missingFiles;
        }

        /// <summary>
        /// 从附件表检查必要性文件是否已经上传
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<string> CheckFiles(out int num)
        {

            // Checks each file group against its minimum count and, at the first group that falls
            // short, returns its missing required files with num set to that group's minimum.
            List<string> missingFiles = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                missingFiles.Add("请选择要导出项目结点");
                num = 0;
                return missingFiles;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                missingFiles.Add("请选择要导出项目结点");
                num = 0;
                return missingFiles;
            }
            int outnum = 0;
            DataTable fileGroups = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
            for (int i = 0; i < fileGroups.Rows.Count; i++)
            {
                int n = 0;
                string[] fileNo = null;
                DataTable dtRequire1 = null;
                // Each group's File_No holds comma-separated file numbers that belong together.
                fileNo = fileGroups.Rows[i]["File_No"].ToString().Split(',');
                dtRequire1 = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), fileNo);
                // Num is the least number of the group's files that must be uploaded.
                outnum = Convert.ToInt32(fileGroups.Rows[i]["Num"]);
                // Counts uploaded files of the group; for group "A,B,C" with Num 2 and only A
                // uploaded, n is 1, below 2, so the group is short.
                for (int j = 0; j < fileNo.Length; j++)
                {
                    int count = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), fileNo[j]);
                    if (count > 0)
                    {
                        n++;
                    }
                }
                if (n < outnum)
                {
                    // A short group with no required rows is passed over and the next group is
                    // checked.
                    if (dtRequire1 != null && dtRequire1.Rows.Count > 0)
                    {
                        string fileName = "";
                        foreach (DataRow dr in dtRequire1.Rows)
                        {
                            string strFileNo = dr["File_No"].ToString();
                            fileName = SysTableClass.GetFileDictName(strFileNo);
                            DataTable dt = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, strFileNo);
                            if (!(dt.Rows.Count > 0))
                            {
                                missingFiles.Add(fileName);
                            }
                        }
                        // Returns at once, so only the first short group is ever reported.
                        num = outnum;
                        return missingFiles;
                    }
                }
            }
            // When no group is reported, num holds the last group's Num and the list is empty;
            // callers read num only for a non-empty list.
            num = outnum;
            return missingFiles;
        }
        /// <summary>
        /// 检查业务必备信息
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {

            // Rules for the business type are fetched before the selection test, so the query runs
            // even when the marker is returned.
            DataTable dtInfo = sys_check.GetDataByType(type);
            List<string> ltListtab = new List<string>();
            List<string> ltInfo = new List<string>();
            List<string> missingInfo = new List<string>();
            //要导出项目结点没选中
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                missingInfo.Add("请选择要导出项目结点");
                return missingInfo;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                missingInfo.Add("请选择要导出项目结点");

                return missingInfo;
            }
            if (dtInfo.Rows.Count > 0)
            {
                foreach (DataRow dr in dtInfo.Rows)
                {
                    // Table names are deduplicated only against the previous row, so rows T1, T1,
                    // T2 become [T1, T2] while T1, T2, T1 become [T1, T2, T1].
                    if (ltListtab.Count == 0)
                    {
                        ltListtab.Add(dr["Table_Name"].ToString());

                    }
                    else
                    {
                        if (dr["Table_Name"].ToString() != ltListtab[ltListtab.Count - 1])
                        {
                            ltListtab.Add(dr["Table_Name"].ToString());
                        }
                    }

                }
            }

            for (int i = 0; i < ltListtab.Count; i++)
            {
                // Each table supplies the fields to check, with a remark used as the field's label
                // in messages.
                DataTable dt = sys_check.GetDataByTabName(ltListtab[i]);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string column = dr["Field_Name"].ToString();
                        // The field's value is read from the selected project's row, identified by
                        // tvTop's Tag.
                        DataTable dt2 = sys_check.GetCheck(column, ltListtab[i], tvTop.SelectedNode.Tag.ToString());
                        if (dt2.Rows.Count > 0)
                        {
                            // Empty and whitespace-only values count as missing; a project with no
                            // row in the table adds nothing.
                            if (string.IsNullOrWhiteSpace(dt2.Rows[0][column].ToString().Trim()))
                            {
                                missingInfo.Add(dr["remark"].ToString());
                            }
                        }
                    }
                }
            }

            return missingInfo;
        }

        /// <summary>
        /// 菜单控件点击事件：点击的菜单控件为“树视图中的根节点”时调用
        /// </summary>
        private void Tv_TopClick()
        {
            // Makes the clicked top node current: its Tag becomes proId (a category code when a
            // category was clicked), and the bottom tree, panel and tools follow.
            if (tvTop.SelectedNode != null)
            {
                //将底层树状节点的根节点赋给treeNoeetomroot
                treeRootNodeButtom.Name = "tvButtonRoot";
                treeRootNodeButtom.ContextMenuStrip = null;
                proId = tvTop.SelectedNode.Tag.ToString();
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                tvButtom.ExpandAll();
                InitBuildInfo();
                CheckToolsAndMenu(tvTop.SelectedNode, 1);
            }
            else
            {
                // With no selection only the bottom tree is emptied; the panel is left as is.
                tvButtom.Nodes.Clear();
            }
        }

        /// <summary>
        /// 树视图控件选择项事件：选择底层树状节点的节点触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvButtom_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            // Tool states are set for the new node before anything else.
            CheckToolsAndMenu(e.Node, 1);
            BaseForm buildProject = null;
            if (plLeft.Controls.Count > 0)
            {
                // Reads the sub-form still hosted from the previous selection to ask about its
                // unsaved edits.
                buildProject = (BaseForm)plLeft.Controls[0];
            }
            if (buildProject != null && buildProject.IsChangeData)
            {
                if (buildProject.Name.Trim().ToUpper() != "OTHERFILES")
                {
                    if (buildProject.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        DialogResult result = MessageBox.Show("信息已经修改,需要保存吗！", "系统提示", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // This save runs after the new node is already selected, but before
                            // the panel is replaced.
                            SaveData();
                        }
                    }
                }
            }
            // Selecting the bottom root or a tagless node keeps the current panel content.
            if (e.Node != null && e.Node.Name != "rootNode" && e.Node.Tag != null)
            {
                string style = tvButtom.SelectedNode.Tag.ToString();
                // The node's Tag picks the sub-form type and proId supplies the project, so leaves
                // always open for the project last made current.
                BaseForm subForm = (BaseForm)LoadFrm(style, proId);  // 载入一个窗体，这个窗体与树状列表有关。
                if (subForm != null)
                {
                    // Child forms must not be top-level to sit inside plLeft.
                    subForm.TopLevel = false;
                    subForm.Show();
                    this.plLeft.Controls.Add(subForm);
                }
            }
        }
        /// <summary>
        /// 帮助功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the help file is reported as a missing file.
                FileViewer.Open(SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + SysfilePath + "），是否已被删除", "系统提示");
            }
        }
        /// <summary>
        /// 关于系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // Shown modally; the main window waits until it closes.
            About about = new About();
            about.ShowDialog();
        }
        /// <summary>
        /// Opens the update log as a modal dialog from the About menu.
        /// </summary>
        private void tsUpdate_Click(object sender, EventArgs e)
        {
            UpdateJournal update = new UpdateJournal();
            update.ShowDialog();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, then lets the base Form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Geologic_HDMainWindow));
            this.stripButtom = new System.Windows.Forms.StatusStrip();
            this.tspTools = new System.Windows.Forms.ToolStripPanel();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tbOperation = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ts5 = new System.Windows.Forms.ToolStripSeparator();
            this.tmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tbEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ts6 = new System.Windows.Forms.ToolStripSeparator();
            this.tmDel1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tbTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmDataImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmEditDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.tmCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAbout = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbDel = new System.Windows.Forms.ToolStripButton();
            this.tbEditName = new System.Windows.Forms.ToolStripButton();
            this.tbCheck = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbCancel = new System.Windows.Forms.ToolStripButton();
            this.ts1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbDataImport = new System.Windows.Forms.ToolStripButton();
            this.tbDataExport = new System.Windows.Forms.ToolStripButton();
            this.ts2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbExit = new System.Windows.Forms.ToolStripButton();
            this.spcTop = new System.Windows.Forms.SplitContainer();
            this.spcLeft = new System.Windows.Forms.SplitContainer();
            this.tvTop = new BuildLandControlLibrary.TreeViewEx();
            this.tvButtom = new BuildLandControlLibrary.TreeViewEx();
            this.plLeft = new BuildLandControlLibrary.PanelEx();
            this.tspTools.SuspendLayout();
            this.tsMenu.SuspendLayout();
            this.tsTools.SuspendLayout();
            this.spcTop.Panel1.SuspendLayout();
            this.spcTop.Panel2.SuspendLayout();
            this.spcTop.SuspendLayout();
            this.spcLeft.Panel1.SuspendLayout();
            this.spcLeft.Panel2.SuspendLayout();
            this.spcLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // stripButtom
            // 
            this.stripButtom.Location = new System.Drawing.Point(0, 510);
            this.stripButtom.Name = "stripButtom";
            this.stripButtom.Size = new System.Drawing.Size(880, 22);
            this.stripButtom.TabIndex = 5;
            this.stripButtom.Text = "statusStrip1";
            // 
            // tspTools
            // 
            this.tspTools.Controls.Add(this.tsTools);
            this.tspTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.tspTools.Location = new System.Drawing.Point(0, 25);
            this.tspTools.Name = "tspTools";
            this.tspTools.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspTools.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspTools.Size = new System.Drawing.Size(880, 35);
            // 
            // tsMenu
            // 
            this.tsMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbOperation,
            this.tbEdit,
            this.tbTools,
            this.tbHelp,
            this.tsAbout});
            this.tsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(880, 25);
            this.tsMenu.Stretch = true;
            this.tsMenu.TabIndex = 1;
            // 
            // tbOperation
            // 
            this.tbOperation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmAdd,
            this.ts5,
            this.tmExit});
            this.tbOperation.Image = ((System.Drawing.Image)(resources.GetObject("tbOperation.Image")));
            this.tbOperation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbOperation.Name = "tbOperation";
            this.tbOperation.Size = new System.Drawing.Size(42, 22);
            this.tbOperation.Text = "业务";
            // 
            // tmAdd
            // 
            this.tmAdd.Image = ((System.Drawing.Image)(resources.GetObject("tmAdd.Image")));
            this.tmAdd.Name = "tmAdd";
            this.tmAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tmAdd.Size = new System.Drawing.Size(135, 22);
            this.tmAdd.Text = "增加";
            this.tmAdd.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // ts5
            // 
            this.ts5.Name = "ts5";
            this.ts5.Size = new System.Drawing.Size(132, 6);
            // 
            // tmExit
            // 
            this.tmExit.Image = ((System.Drawing.Image)(resources.GetObject("tmExit.Image")));
            this.tmExit.Name = "tmExit";
            this.tmExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.tmExit.Size = new System.Drawing.Size(135, 22);
            this.tmExit.Text = "退出";
            this.tmExit.Click += new System.EventHandler(this.tbExit_Click);
            // 
            // tbEdit
            // 
            this.tbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmSave,
            this.ts6,
            this.tmDel1,
            this.tmCancel});
            this.tbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbEdit.Image")));
            this.tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(42, 22);
            this.tbEdit.Text = "编辑";
            // 
            // tmSave
            // 
            this.tmSave.Image = ((System.Drawing.Image)(resources.GetObject("tmSave.Image")));
            this.tmSave.Name = "tmSave";
            this.tmSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tmSave.Size = new System.Drawing.Size(165, 22);
            this.tmSave.Text = "保存";
            this.tmSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // ts6
            // 
            this.ts6.Name = "ts6";
            this.ts6.Size = new System.Drawing.Size(162, 6);
            // 
            // tmDel1
            // 
            this.tmDel1.Image = ((System.Drawing.Image)(resources.GetObject("tmDel1.Image")));
            this.tmDel1.Name = "tmDel1";
            this.tmDel1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.tmDel1.Size = new System.Drawing.Size(165, 22);
            this.tmDel1.Text = "删除";
            this.tmDel1.Click += new System.EventHandler(this.tbDel_Click);
            // 
            // tmCancel
            // 
            this.tmCancel.Image = ((System.Drawing.Image)(resources.GetObject("tmCancel.Image")));
            this.tmCancel.Name = "tmCancel";
            this.tmCancel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
            this.tmCancel.Size = new System.Drawing.Size(165, 22);
            this.tmCancel.Text = "取消";
            this.tmCancel.Click += new System.EventHandler(this.tbCancel_Click);
            // 
            // tbTools
            // 
            this.tbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmDataImport,
            this.tmDataExport,
            this.tmEditDictionary,
            this.tmCheck});
            this.tbTools.Image = ((System.Drawing.Image)(resources.GetObject("tbTools.Image")));
            this.tbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbTools.Name = "tbTools";
            this.tbTools.Size = new System.Drawing.Size(42, 22);
            this.tbTools.Text = "工具";
            // 
            // tmDataImport
            // 
            this.tmDataImport.Image = ((System.Drawing.Image)(resources.GetObject("tmDataImport.Image")));
            this.tmDataImport.Name = "tmDataImport";
            this.tmDataImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.tmDataImport.Size = new System.Drawing.Size(171, 22);
            this.tmDataImport.Text = "数据导入";
            this.tmDataImport.Click += new System.EventHandler(this.tbDataImport_Click);
            // 
            // tmDataExport
            // 
            this.tmDataExport.Image = ((System.Drawing.Image)(resources.GetObject("tmDataExport.Image")));
            this.tmDataExport.Name = "tmDataExport";
            this.tmDataExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tmDataExport.Size = new System.Drawing.Size(171, 22);
            this.tmDataExport.Text = "数据导出";
            this.tmDataExport.Click += new System.EventHandler(this.tbDataExport_Click);
            // 
            // tmEditDictionary
            // 
            this.tmEditDictionary.Image = ((System.Drawing.Image)(resources.GetObject("tmEditDictionary.Image")));
            this.tmEditDictionary.Name = "tmEditDictionary";
            this.tmEditDictionary.Size = new System.Drawing.Size(171, 22);
            this.tmEditDictionary.Text = "编辑行政区字典";
            this.tmEditDictionary.Visible = false;
            this.tmEditDictionary.Click += new System.EventHandler(this.tmEditDictionary_Click);
            // 
            // tmCheck
            // 
            this.tmCheck.Image = ((System.Drawing.Image)(resources.GetObject("tmCheck.Image")));
            this.tmCheck.Name = "tmCheck";
            this.tmCheck.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C)));
            this.tmCheck.Size = new System.Drawing.Size(171, 22);
            this.tmCheck.Text = "检查";
            this.tmCheck.Click += new System.EventHandler(this.tbCheck_Click);
            // 
            // tbHelp
            // 
            this.tbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmHelp});
            this.tbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbHelp.Image")));
            this.tbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Size = new System.Drawing.Size(42, 22);
            this.tbHelp.Text = "帮助";
            // 
            // tmHelp
            // 
            this.tmHelp.Image = ((System.Drawing.Image)(resources.GetObject("tmHelp.Image")));
            this.tmHelp.Name = "tmHelp";
            this.tmHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tmHelp.Size = new System.Drawing.Size(111, 22);
            this.tmHelp.Text = "帮助";
            this.tmHelp.Click += new System.EventHandler(this.tmHelp_Click);
            // 
            // tsAbout
            // 
            this.tsAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAbout,
            this.tsUpdate});
            this.tsAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsAbout.Image")));
            this.tsAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAbout.Name = "tsAbout";
            this.tsAbout.Size = new System.Drawing.Size(42, 22);
            this.tsAbout.Text = "关于";
            // 
            // tsmAbout
            // 
            this.tsmAbout.Image = global::BuildDevelop.Properties.Resources.关于;
            this.tsmAbout.Name = "tsmAbout";
            this.tsmAbout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmAbout.Size = new System.Drawing.Size(159, 22);
            this.tsmAbout.Text = "关于";
            this.tsmAbout.Click += new System.EventHandler(this.tsmAbout_Click);
            // 
            // tsUpdate
            // 
            this.tsUpdate.Image = global::BuildDevelop.Properties.Resources.关于;
            this.tsUpdate.Name = "tsUpdate";
            this.tsUpdate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.tsUpdate.Size = new System.Drawing.Size(159, 22);
            this.tsUpdate.Text = "更新日志";
            this.tsUpdate.Click += new System.EventHandler(this.tsUpdate_Click);
            // 
            // tsTools
            // 
            this.tsTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNew,
            this.tbDel,
            this.tbEditName,
            this.tbCheck,
            this.tbSave,
            this.tbCancel,
            this.ts1,
            this.tbDataImport,
            this.tbDataExport,
            this.ts2,
            this.tbExit});
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(880, 35);
            this.tsTools.Stretch = true;
            this.tsTools.TabIndex = 0;
            // 
            // tbNew
            // 
            this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
            this.tbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(57, 32);
            this.tbNew.Text = "增加项目";
            this.tbNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbNew.ToolTipText = "增加当前数据";
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbDel
            // 
            this.tbDel.Image = ((System.Drawing.Image)(resources.GetObject("tbDel.Image")));
            this.tbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDel.Name = "tbDel";
            this.tbDel.Size = new System.Drawing.Size(57, 32);
            this.tbDel.Text = "删除项目";
            this.tbDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbDel.ToolTipText = "删除当前数据";
            this.tbDel.Click += new System.EventHandler(this.tbDel_Click);
            // 
            // tbEditName
            // 
            this.tbEditName.Image = ((System.Drawing.Image)(resources.GetObject("tbEditName.Image")));
            this.tbEditName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbEditName.Name = "tbEditName";
            this.tbEditName.Size = new System.Drawing.Size(45, 32);
            this.tbEditName.Text = "重命名";
            this.tbEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbEditName.ToolTipText = "重命名选定对象";
            this.tbEditName.Click += new System.EventHandler(this.tbEditName_Click);
            // 
            // tbCheck
            // 
            this.tbCheck.Image = ((System.Drawing.Image)(resources.GetObject("tbCheck.Image")));
            this.tbCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCheck.Name = "tbCheck";
            this.tbCheck.Size = new System.Drawing.Size(33, 32);
            this.tbCheck.Text = "检查";
            this.tbCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbCheck.ToolTipText = "检查数据合法性";
            this.tbCheck.Click += new System.EventHandler(this.tbCheck_Click);
            // 
            // tbSave
            // 
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(33, 32);
            this.tbSave.Text = "保存";
            this.tbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbSave.ToolTipText = "保存修改数据";
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new System.Drawing.Size(33, 32);
            this.tbCancel.Text = "取消";
            this.tbCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbCancel.ToolTipText = "取消修改";
            this.tbCancel.Click += new System.EventHandler(this.tbCancel_Click);
            // 
            // ts1
            // 
            this.ts1.Name = "ts1";
            this.ts1.Size = new System.Drawing.Size(6, 35);
            // 
            // tbDataImport
            // 
            this.tbDataImport.Image = global::BuildDevelop.Properties.Resources.数据导入;
            this.tbDataImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDataImport.Name = "tbDataImport";
            this.tbDataImport.Size = new System.Drawing.Size(57, 32);
            this.tbDataImport.Text = "数据导入";
            this.tbDataImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbDataImport.Click += new System.EventHandler(this.tbDataImport_Click);
            // 
            // tbDataExport
            // 
            this.tbDataExport.Image = global::BuildDevelop.Properties.Resources.数据导出;
            this.tbDataExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDataExport.Name = "tbDataExport";
            this.tbDataExport.Size = new System.Drawing.Size(57, 32);
            this.tbDataExport.Text = "数据导出";
            this.tbDataExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbDataExport.Click += new System.EventHandler(this.tbDataExport_Click);
            // 
            // ts2
            // 
            this.ts2.Name = "ts2";
            this.ts2.Size = new System.Drawing.Size(6, 35);
            // 
            // tbExit
            // 
            this.tbExit.Image = ((System.Drawing.Image)(resources.GetObject("tbExit.Image")));
            this.tbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbExit.Name = "tbExit";
            this.tbExit.Size = new System.Drawing.Size(33, 32);
            this.tbExit.Text = "退出";
            this.tbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbExit.Click += new System.EventHandler(this.tbExit_Click);
            // 
            // spcTop
            // 
            this.spcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcTop.Location = new System.Drawing.Point(0, 60);
            this.spcTop.Name = "spcTop";
            this.spcTop.Panel1.Controls.Add(this.spcLeft);
            this.spcTop.Panel2.Controls.Add(this.plLeft);
            this.spcTop.Size = new System.Drawing.Size(880, 450);
            this.spcTop.SplitterDistance = 215;
            this.spcTop.TabIndex = 8;
            // 
            // spcLeft
            // 
            this.spcLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcLeft.Location = new System.Drawing.Point(0, 0);
            this.spcLeft.Name = "spcLeft";
            this.spcLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcLeft.Panel1.Controls.Add(this.tvTop);
            this.spcLeft.Panel2.Controls.Add(this.tvButtom);
            this.spcLeft.Size = new System.Drawing.Size(215, 450);
            this.spcLeft.SplitterDistance = 262;
            this.spcLeft.TabIndex = 0;
            // 
            // tvTop
            // 
            this.tvTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            this.tvTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(104)))), ((int)(((byte)(138)))));
            this.tvTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tvTop.ItemHeight = 16;
            this.tvTop.Location = new System.Drawing.Point(0, 0);
            this.tvTop.Margin = new System.Windows.Forms.Padding(0);
            this.tvTop.Name = "tvTop";
            this.tvTop.Size = new System.Drawing.Size(215, 262);
            this.tvTop.TabIndex = 0;
            this.tvTop.TitleImageLeft = ((System.Drawing.Image)(resources.GetObject("tvTop.TitleImageLeft")));
            this.tvTop.TitleImageRight = ((System.Drawing.Image)(resources.GetObject("tvTop.TitleImageRight")));
            this.tvTop.TitleText = "项目列表";
            this.tvTop.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvTop_AfterLabelEdit);
            this.tvTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvTop_MouseDown);
            // 
            // tvButtom
            // 
            this.tvButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(254)))));
            this.tvButtom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(104)))), ((int)(((byte)(138)))));
            this.tvButtom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvButtom.ItemHeight = 16;
            this.tvButtom.Location = new System.Drawing.Point(0, 0);
            this.tvButtom.Name = "tvButtom";
            this.tvButtom.Size = new System.Drawing.Size(215, 184);
            this.tvButtom.TabIndex = 1;
            this.tvButtom.TitleImageLeft = ((System.Drawing.Image)(resources.GetObject("tvButtom.TitleImageLeft")));
            this.tvButtom.TitleImageRight = ((System.Drawing.Image)(resources.GetObject("tvButtom.TitleImageRight")));
            this.tvButtom.TitleText = "项目数据树";
            this.tvButtom.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvButtom_AfterSelect_1);
            // 
            // plLeft
            // 
            this.plLeft.AutoScroll = true;
            this.plLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plLeft.BackgroundImage")));
            this.plLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plLeft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(104)))), ((int)(((byte)(138)))));
            this.plLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plLeft.Location = new System.Drawing.Point(0, 0);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new System.Drawing.Size(661, 450);
            this.plLeft.TabIndex = 0;
            // 
            // Geologic_HDMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.spcTop);
            this.Controls.Add(this.tspTools);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.stripButtom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Geologic_HDMainWindow";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "lordalio金土工程报盘软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.tspTools.ResumeLayout(false);
            this.tspTools.PerformLayout();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.spcTop.Panel1.ResumeLayout(false);
            this.spcTop.Panel2.ResumeLayout(false);
            this.spcTop.ResumeLayout(false);
            this.spcLeft.Panel1.ResumeLayout(false);
            this.spcLeft.Panel2.ResumeLayout(false);
            this.spcLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip stripButtom;
        private System.Windows.Forms.ToolStripPanel tspTools;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripDropDownButton tbOperation;
        private System.Windows.Forms.ToolStripMenuItem tmAdd;
        private System.Windows.Forms.ToolStripSeparator ts5;
        private System.Windows.Forms.ToolStripMenuItem tmExit;
        private System.Windows.Forms.ToolStripDropDownButton tbEdit;
        private System.Windows.Forms.ToolStripMenuItem tmSave;
        private System.Windows.Forms.ToolStripMenuItem tmDel1;
        private System.Windows.Forms.ToolStripMenuItem tmCancel;
        private System.Windows.Forms.ToolStripDropDownButton tbTools;
        private System.Windows.Forms.ToolStripMenuItem tmDataImport;
        /// <summary>
        /// Its Enabled state is switched by CheckToolsAndMenu, unlike the export toolbar button.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tmDataExport;
        /// <summary>
        /// The dictionary editor item is hidden by the designer, so its handler runs only if
        /// something makes it visible.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tmEditDictionary;
        private System.Windows.Forms.ToolStripMenuItem tmCheck;
        private System.Windows.Forms.ToolStripDropDownButton tbHelp;
        private System.Windows.Forms.ToolStripMenuItem tmHelp;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton tbNew;
        private System.Windows.Forms.ToolStripButton tbDel;
        private System.Windows.Forms.ToolStripButton tbEditName;
        private System.Windows.Forms.ToolStripButton tbCheck;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbCancel;
        private System.Windows.Forms.ToolStripSeparator ts1;
        private System.Windows.Forms.ToolStripButton tbDataImport;
        private System.Windows.Forms.ToolStripButton tbDataExport;
        private System.Windows.Forms.ToolStripSeparator ts2;
        private System.Windows.Forms.ToolStripButton tbExit;
        private System.Windows.Forms.SplitContainer spcTop;
        private System.Windows.Forms.SplitContainer spcLeft;
        /// <summary>
        /// Public so other forms can reach the project tree.
        /// </summary>
        public BuildLandControlLibrary.TreeViewEx tvTop;
        /// <summary>
        /// Hosts the single embedded sub-form that GetForm returns.
        /// </summary>
        private BuildLandControlLibrary.PanelEx plLeft;
        private System.Windows.Forms.ToolStripSeparator ts6;
        /// <summary>
        /// Public like tvTop; its AfterSelect loads sub-forms into plLeft.
        /// </summary>
        public BuildLandControlLibrary.TreeViewEx tvButtom;
        private System.Windows.Forms.ToolStripDropDownButton tsAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmAbout;
        private System.Windows.Forms.ToolStripMenuItem tsUpdate;
    }
}
