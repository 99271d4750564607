/*
 * Main window of one business type: a project tree (tvTop) on the upper left, a per-project data
 * tree (tvButtom) below it, and a panel (plLeft) on the right that hosts one embedded BaseForm at
 * a time. Clicking a category or project in tvTop rebuilds tvButtom for that project. Selecting a
 * node in tvButtom loads the form named by that node's Tag into the panel, using the shared proId
 * field as the project id. Save, Cancel, Check and Export act on whichever form is in the panel or
 * on the selected project. Window size, position and splitter positions are read from FrmState at
 * construction and written back on a confirmed close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Valnomex.DataAccess;
using BuildDevelop.Properties;
using BuildLandBusiness;
using BuildLandControlLibrary;
using Application = System.Windows.Forms.Application;

namespace BuildDevelop
{
    public partial  class LAND_PrpMainWindow : Form
    {
        /// <summary>
        /// Business type passed to the constructor; it selects which dictionary categories, check
        /// rules and import/rename scopes the window works with.
        /// </summary>
        private string type = "";
        private readonly SysTableClass sysTableClass = new SysTableClass();
        private readonly BL_File_List_TableClass bL_File_List_TableClass=new BL_File_List_TableClass();
        private readonly DictionaryServices dictionaryServices = new DictionaryServices();
        private readonly sys_AnyFileServices sys_any = new sys_AnyFileServices();
        private readonly sysCheckServices sys_check = new sysCheckServices();
        private readonly UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();
        private readonly TvTopServices tvTopServices = new TvTopServices();
        private readonly FrmState frmState = new FrmState();
        private System.Data.DataTable dvDataTable = new System.Data.DataTable();
        /// <summary>
        /// Progress dialog whose Max, Title and Progress are set by farReport_ReportProgress.
        /// </summary>
        private frmProgressBar frmProgress = new frmProgressBar();
        /// <summary>
        /// Node whose Name, ContextMenuStrip and Text are set during tree builds and renames; the
        /// code here never adds it to either tree.
        /// </summary>
        private TreeNode treeRootNodeButtom = new TreeNode();
        /// <summary>
        /// While false, FormClosing asks for confirmation before the window may close.
        /// </summary>
        private bool checkClose = false;
        /// <summary>
        /// Path of the CHM manual opened by the Help menu; it is built once from
        /// SysParams.strHelpFolder when the window is created.
        /// </summary>
        private string SysfilePath = SysParams.strHelpFolder + @"\四川省国土资源金土工程报盘软件-土地资产审批用户使用手册.chm";
        #region 项目文件

        /// <summary>
        /// Project-record service used to list projects per category, look up a project name by id
        /// and delete a whole project.
        /// </summary>
        private Pro_Info_Services pro_info = new Pro_Info_Services();

        #endregion

        /// <summary>
        /// buessType is stored before InitializeComponent so that InitForm can build the trees for
        /// that type. LoadfrmState must run after InitializeComponent because it writes splitter
        /// distances on spcTop and spcLeft.
        /// </summary>
        public LAND_PrpMainWindow(string buessType)
        {
            type = buessType;
            InitializeComponent();
            LoadfrmState();
            InitForm();
        }

        /// <summary>
        /// Builds the project tree, then rebuilds the data tree for whichever project node ended up
        /// selected. Also called after an import so that imported projects appear.
        /// </summary>
        private void InitForm()
        {
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            {
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
            }
        }

        #region 窗体状态

        //读窗体状态
        private void LoadfrmState()
        {
            // Each row is a Key/Value pair. Rows with an empty Value are skipped, so the designer
            // defaults stay in force for those keys. A non-numeric value for a numeric key makes
            // int.Parse throw.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = frmState.LoadFrmState();
            int locX = 0;
            int locY = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Value"].ToString() != "")
                    switch (dt.Rows[i]["Key"].ToString())
                    {
                        case "窗体状态":
                            // State codes match InsertfrmState: "0" gives Minimized, "1" gives
                            // Normal, and any other non-empty value gives Maximized.
                            if (dt.Rows[i]["Value"].ToString() == "0") { WindowState = FormWindowState.Minimized; }
                            else if (dt.Rows[i]["Value"].ToString() == "1") { WindowState = FormWindowState.Normal; }
                            else { WindowState = FormWindowState.Maximized; }
                            break;
                        case "窗体在屏幕中的Y坐标":
                            // The X and Y values are collected first and applied together after
                            // the loop. If either key is missing, that coordinate falls back to 0.
                            locY = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "窗体在屏幕中的X坐标":
                            locX = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的宽度":
                            this.Width = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;

                        case "窗体的高度":
                            this.Height = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏横向位置":
                            this.spcTop.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏纵向位置":
                            this.spcLeft.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                    }
            }
            // StartPosition is Manual in the designer, so this location is used as given.
            Location = new System.Drawing.Point(locX, locY);  //设置容器位置
        }

        //退出时插记录

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Confirmation flow: on Yes, the window layout is saved first, then an unsaved
            // embedded form is offered a save, and finally copy.txt in the startup folder is
            // removed. On No, the close is cancelled.
            if (!checkClose)
            {
                if (MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.InsertfrmState();
                    // OtherFiles is excluded from the save prompt, so changes flagged by that form
                    // are not offered a save here.
                    if (this.GetForm() != null && this.GetForm().IsChangeData)
                    {
                        if (GetForm().Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存.", "系统提示", MessageBoxButtons.YesNo))
                            {
                                this.GetForm().SaveData();
                            }
                            else
                            {
                                // Declining the save still lets the window close; the edits in the
                                // embedded form are discarded.
                                e.Cancel = false;
                            }
                        }
                    }
                    // copy.txt in the application startup folder is deleted on every confirmed
                    // exit, if it exists.
                    string inputFile = Application.StartupPath + "\\copy.txt";
                    FileInfo t = new FileInfo(inputFile);
                    if (t.Exists)
                    {
                        t.Delete();
                    }
                }
                else { e.Cancel = true; }
            }
        }
        #endregion


        /// <summary>
        /// The panel only ever holds the one form that LoadFrm or InitBuildInfo placed there, so
        /// the first child is the current form. The result is null when the panel is empty or the
        /// child is not a BaseForm.
        /// </summary>
        private BaseForm GetForm()
        {
            foreach (Control cl in plLeft.Controls)
            {
                return cl as BaseForm;
            }
            return null;
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }



        #region 保存数据

        /// <summary>
        /// Saving is a two-step call on the embedded form: CheckData must pass, or its message is
        /// shown and nothing is saved. The "saved" message appears only when SaveData returns true.
        /// Any exception from either call is caught and its message is shown, so it never reaches
        /// the caller.
        /// </summary>
        private void SaveData()
        {
            try
            {
                BaseForm fm = null;
                if ((fm = GetForm()) != null)
                {
                    string retCheck = "";
                    if (!fm.CheckData(out retCheck))
                    {
                        MessageBox.Show(retCheck, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    bool isSaved = fm.SaveData();
                    if (isSaved) { MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion
        #region 工具栏

        /// <summary>
        /// Enables the toolbar buttons and menu items for a real node. Null nodes, the placeholder
        /// nodes and the data-tree root leave every item as it was. Project nodes also enable the
        /// Export menu item; any other real node disables it while enabling the rest. The integer
        /// argument is not read.
        /// </summary>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")
                {
                    switch (treeNode.Name)
                    {
                        case "nodeProject":

                            this.tbDel.Enabled = true;
                            this.tbEditName.Enabled = true;
                            this.tbCheck.Enabled = true;
                            this.tbSave.Enabled = true;
                            this.tbCancel.Enabled = true;
                            this.tbDataImport.Enabled = true;
                            this.tbDataExport.Enabled = true;
                            this.tmSave.Enabled = true;
                            this.tmDel1.Enabled = true;
                            this.tmCancel.Enabled = true;
                            this.tmDataImport.Enabled = true;
                            this.tmCheck.Enabled = true;
                            this.tmDataExport.Enabled = true;
                            break;
                        default:
                            this.tbDel.Enabled = true;
                            this.tbEditName.Enabled = true;
                            this.tbCheck.Enabled = true;
                            this.tbSave.Enabled = true;
                            this.tbCancel.Enabled = true;
                            this.tbDataImport.Enabled = true;
                            this.tbDataExport.Enabled = true;
                            this.tmSave.Enabled = true;
                            this.tmDel1.Enabled = true;
                            this.tmCancel.Enabled = true;
                            this.tmDataImport.Enabled = true;
                            this.tmDataExport.Enabled = false;
                            this.tmCheck.Enabled = true;
                            break;
                    }
                }
            }
        }
        #endregion


        #region 检查表单
     
        /// <summary>
        /// Toolbar and Tools-menu Check both run the same validation chain that Export uses,
        /// without exporting.
        /// </summary>
        private void tbCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }
        private void CheckData()
        {
            // A selection in either tree gets past this test, but all three checks below still
            // require a project node in tvTop. When there is no project node, each check returns
            // only the placeholder prompt, and the user is asked to pick a project.
            if (this.tvTop.SelectedNode != null || this.tvButtom.SelectedNode != null)
            {
                int num = 0;
                
                //检查项目信息
                List<string> Inforet = this.Check();
                //检查附件上传
                List<string> fileRet = this.CheckFiles(out num);
                //检查其他信息是否填写
                List<string> InfoCheck = this.CheckInfo();

                // Results are reported in a fixed priority: empty required fields first, then
                // missing required materials, then too few attachments in a group. Only the first
                // non-empty category is shown. For example, InfoCheck ["A","B"] produces
                // "A，B，是必填项,不能为空！".
                if (InfoCheck.Count>0)
                {
                    string ret = "";
                    for (int df = 0; df < InfoCheck.Count; df++)
                    {
                        // The literal string here is the marker that Check, CheckFiles and
                        // CheckInfo add when no project is selected. It must stay identical in all
                        // of them, or the marker will be printed as a field name.
                        if (InfoCheck[df].Trim()=="请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        ret += InfoCheck[df] + "，";
                    }
                    MessageBox.Show(ret + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (Inforet.Count > 0)
                    {
                        string ret = "";
                        for (int df = 0; df < Inforet.Count; df++)
                        {
                            if (Inforet[df].Trim() == "请选择要导出项目结点")
                            {
                                MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            ret += "《" + Inforet[df] + "》";
                        }
                        MessageBox.Show("该业务的必备材料" + ret + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (fileRet.Count > 0)
                        {
                            string ret = "";
                            for (int df = 0; df < fileRet.Count; df++)
                            {
                                if (fileRet[df].Trim() == "请选择要导出项目结点")
                                {
                                    MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                ret += "《" + fileRet[df] + "》";
                            }
                            // num is the minimum count of the failing group from CheckFiles, so
                            // the message reads "…must upload N of these".
                            MessageBox.Show("该业务的必备材料" + ret + "必须上传其中" + num+"条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("检查通过！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                
               
            }
            else
            {
                MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion


        #region 创建项目信息窗口

        /// <summary>
        /// Clears the panel and, if the selected project has a row in the project table and the
        /// selection is not a category node, embeds LAND_Prp_InFo for it. Disposing a child also
        /// removes it from Controls, which is what lets the while loop end.
        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();
            // This local proId hides the proId field; the field is not changed here. An empty id
            // is passed on when nothing is selected.
            string proId = "";
            if (tvTop.SelectedNode!=null)
            {
                proId = tvTop.SelectedNode.Tag.ToString();
            }
            System.Data.DataTable table = blProjBuild.GetData(proId);
            if (table.Rows.Count >= 1)
            {
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name !="nodeRoot")
                    {
                        LAND_Prp_InFo fileMan = new LAND_Prp_InFo(tvTop.SelectedNode.Tag.ToString());
                        // TopLevel must be false before a Form can be added as a child control of
                        // the panel.
                        fileMan.TopLevel = false;
                        fileMan.Show();
                        plLeft.Controls.Add(fileMan);
                    }
                }
            }
        }
        #endregion

        #region 创建树
        /// <summary>
        ///创建项目树 
        /// </summary>
        public void CreateTreeTop(string type)                    //创建项目树的方法
        {
            // Builds the tree as two unnamed placeholder nodes, then one "nodeRoot" node per
            // dictionary category (Tag = category code), each holding "nodeProject" nodes (Tag =
            // project ID). Click and toolbar handlers treat nodes by these Names.
            tvTop.Nodes.Clear();
            TreeNode nodeVirOne1 = new TreeNode();
            nodeVirOne1.Name = "tnVirNo1";
            TreeNode nodeVirOne2 = new TreeNode();
            nodeVirOne2.Name = "tnVirNo2";
            tvTop.Nodes.Add(nodeVirOne1);
            tvTop.Nodes.Add(nodeVirOne2);
            System.Data.DataTable dtJB = dictionaryServices.GetDataByType(type);
            foreach (System.Data.DataRow row in dtJB.Rows)
            {
                string Proj_Root_Id = null;
                System.Data.DataTable dtblBuilding = tvTopServices.GetData(type);
                // Category nodes get a context menu with only "add project", wired to the same
                // handler as the toolbar button.
                TreeNode TreeRootNode = new TreeNode(row["NA_CHILD_NAME"].ToString());
                Proj_Root_Id = row["ID_CHILD_CODE"].ToString();
                TreeRootNode.Name = "nodeRoot";
                TreeRootNode.Tag = Proj_Root_Id;
                System.Windows.Forms.ContextMenuStrip menuStrip = new System.Windows.Forms.ContextMenuStrip();
                ToolStripButton tb4 = new ToolStripButton("新增项目");
                tb4.Width = 60;
                tb4.Click += new System.EventHandler(this.tbNew_Click);
                menuStrip.Items.Add(tb4);
                TreeRootNode.ContextMenuStrip = menuStrip;
                tvTop.Nodes.Add(TreeRootNode);
                //创建项目
                System.Data.DataTable prjTable = pro_info.GetData(Proj_Root_Id);
                for (int i = 0; i < prjTable.Rows.Count; i++)
                {
                    System.Windows.Forms.ContextMenuStrip menuStrip3 = new System.Windows.Forms.ContextMenuStrip();
                    ToolStripButton tb3 = new ToolStripButton();
                    TreeNode CurNode = new TreeNode(prjTable.Rows[i]["Pro_Name"].ToString());
                    CurNode.Name = "nodeProject";
                    CurNode.Tag = prjTable.Rows[i]["ID"].ToString();
                    
                    tb3 = new ToolStripButton("删除项目");
                    tb3.Width = 60;
                    tb3.Click += new System.EventHandler(this.tbDel_Click);
                    menuStrip3.Items.Add(tb3);
                  
                    tb3 = new ToolStripButton("重命名");
                    tb3.Width = 60;
                    tb3.Click += new System.EventHandler(this.tbEditName_Click);
                    menuStrip3.Items.Add(tb3);
                
                    CurNode.ContextMenuStrip = menuStrip3;
                    TreeRootNode.Nodes.Add(CurNode);
                    // The last project of each category is selected in turn, so when the loop ends
                    // the selection is the last project of the last category that has any
                    // projects. The proId field follows that selection.
                    if (i == prjTable.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = CurNode;
                        this.treeRootNodeButtom.ContextMenuStrip = null;
                        this.treeRootNodeButtom.Name = "tvButtonRoot";
                        proId = CurNode.Tag.ToString();
                    }
                }

            }
            // The data tree, panel and toolbar are refreshed from the proId field. If no category
            // had projects, the field keeps its previous value.
            CreateTreeButtom(proId);
            this.InitBuildInfo();
            this.CheckToolsAndMenu(tvTop.SelectedNode, 1);
          
        }

        /// <summary>
        /// Builds the data tree only when tvTop has a project node selected and projId is non-empty
        /// and not "0"; in every other case the tree is left empty.
        /// </summary>
        public void CreateTreeButtom(string projId)
        {
            tvButtom.Nodes.Clear();
            if (tvTop.SelectedNode != null)
            {
                if (!tvTop.SelectedNode.Name.Equals("nodeRoot"))
                {
                    this.tvButtom.Nodes.Clear();
                    string treeRootText = string.Empty;

                    // For a valid id, the tree gets two placeholder nodes, then a "rootNode"
                    // titled with the project name (blank if the id is not found), with two
                    // children. Their Tags, "LAND_Prp_InFo" and "OtherFiles", are the style keys
                    // that tvButtom_AfterSelect passes to LoadFrm.
                    if (projId != "0" && projId.Length > 0)
                    {
                        System.Data.DataTable tableProId = pro_info.GetDataByPro_Id(projId);
                        if (tableProId.Rows.Count > 0)
                        {
                            treeRootText = tableProId.Rows[0]["Pro_Name"].ToString();
                        }
                        TreeNode nodeVirOne3 = new TreeNode();
                        nodeVirOne3.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(nodeVirOne3);
                        TreeNode nodeVirOne4 = new TreeNode();
                        nodeVirOne4.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(nodeVirOne4);
                        TreeNode TreeRootNode1 = new TreeNode(treeRootText);
                        // Tag "0" on the root is treated by CreateTreeButtom as "no project", so
                        // passing it back leaves the tree empty.
                        TreeRootNode1.Tag = "0";
                        TreeRootNode1.Name = "rootNode";
                        tvButtom.Nodes.Add(TreeRootNode1);
                        TreeRootNode1.Expand();
                        //项目基本信息节点
                        TreeNode CurNode1 = new TreeNode("项目基本信息");
                        CurNode1.Tag = "LAND_Prp_InFo";
                        TreeRootNode1.Nodes.Add(CurNode1);
                        //其他项目附件信息信息
                        TreeNode CurNode2 = new TreeNode("其他报件材料");
                        CurNode2.Tag = "OtherFiles";
                        TreeRootNode1.Nodes.Add(CurNode2);
                    }
                    tvButtom.ExpandAll();
                    if (tvButtom.SelectedNode != null)
                    {
                        // If the data tree already has a selected node, the tree is rebuilt once
                        // more using that node's Tag as the project id.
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
       /// Same build as CreateTreeTop(type), except that the project whose ID equals prjoId
       /// (trimmed) is selected. Used after adding a project, so that the new one is shown.
       /// </summary>
       public void CreateTreeTop(string type,string prjoId)                    //项目树的创建
      {
            tvTop.Nodes.Clear();
            TreeNode nodeVirOne1 = new TreeNode();
            nodeVirOne1.Name = "tnVirNo1";
            TreeNode nodeVirOne2 = new TreeNode();
            nodeVirOne2.Name = "tnVirNo2";
            tvTop.Nodes.Add(nodeVirOne1);
            tvTop.Nodes.Add(nodeVirOne2);
            System.Data.DataTable dtJB = dictionaryServices.GetDataByType(type);
            foreach (System.Data.DataRow row in dtJB.Rows)
            {
                string Proj_Root_Id = null;
                System.Data.DataTable dtblBuilding = tvTopServices.GetData(type);
                TreeNode TreeRootNode = new TreeNode(row["NA_CHILD_NAME"].ToString());
                Proj_Root_Id = row["ID_CHILD_CODE"].ToString();
                TreeRootNode.Name = "nodeRoot";
                TreeRootNode.Tag = Proj_Root_Id;
                System.Windows.Forms.ContextMenuStrip menuStrip = new System.Windows.Forms.ContextMenuStrip();
                ToolStripButton tb4 = new ToolStripButton("新增项目");
                tb4.Width = 60;
                tb4.Click += new System.EventHandler(this.tbNew_Click);
                menuStrip.Items.Add(tb4);
                TreeRootNode.ContextMenuStrip = menuStrip;
                tvTop.Nodes.Add(TreeRootNode);
                //创建项目
                System.Data.DataTable prjTable = pro_info.GetData(Proj_Root_Id);
                for (int i = 0; i < prjTable.Rows.Count; i++)
                {
                    System.Windows.Forms.ContextMenuStrip menuStrip3 = new System.Windows.Forms.ContextMenuStrip();
                    ToolStripButton tb3 = new ToolStripButton();
                    TreeNode CurNode = new TreeNode(prjTable.Rows[i]["Pro_Name"].ToString());
                    CurNode.Name = "nodeProject";
                    CurNode.Tag = prjTable.Rows[i]["ID"].ToString();
                 
                    tb3 = new ToolStripButton("删除项目");
                    tb3.Width = 60;
                    tb3.Click += new System.EventHandler(this.tbDel_Click);
                    menuStrip3.Items.Add(tb3);
                 
                    tb3 = new ToolStripButton("重命名");
                    tb3.Width = 60;
                    tb3.Click += new System.EventHandler(this.tbEditName_Click);
                    menuStrip3.Items.Add(tb3);
               
                    CurNode.ContextMenuStrip = menuStrip3;
                    TreeRootNode.Nodes.Add(CurNode);
                    // With an id given, only an exact ID match is selected, and the proId field
                    // changes only on a match. With no match, no node is selected by this loop.
                    // With a null id, the last-project rule of the one-argument overload applies.
                    if (prjoId!=null)
                    {
                        if (prjTable.Rows[i]["ID"].ToString() == prjoId.Trim())
                        {
                            tvTop.SelectedNode = CurNode;
                            proId = prjoId;
                        }
                    }
                    else
                    {
                        if (i == prjTable.Rows.Count - 1)
                        {
                            tvTop.SelectedNode = CurNode;
                            this.treeRootNodeButtom.ContextMenuStrip = null;
                            this.treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = CurNode.Tag.ToString();
                        }
                    }                  
                }
            }
            // The data tree is built from the proId field, which the match above may or may not
            // have updated.
            CreateTreeButtom(proId);
            this.InitBuildInfo();
            this.CheckToolsAndMenu(tvTop.SelectedNode, 1);

        }
        #endregion

        #region 创建树菜单

        /// <summary>
        /// Creates a context-menu button with the given caption. action 1–5 map to add, delete,
        /// rename, import and export; any other value gives a button with no click handler.
        /// </summary>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            ToolStripButton ToolStripButton2 = new System.Windows.Forms.ToolStripButton(title);
            ToolStripButton2.Width = 100;
            switch (action)
            {
                case 1:
                    ToolStripButton2.Click += new System.EventHandler(this.tbNew_Click);
                    break;
                case 2:
                    ToolStripButton2.Click += new System.EventHandler(this.tbDel_Click);
                    break;
                case 3:
                    ToolStripButton2.Click += new System.EventHandler(this.tbEditName_Click);
                    break;
                case 4:
                    ToolStripButton2.Click += new System.EventHandler(this.tbDataImport_Click);
                    break;
                case 5:
                    ToolStripButton2.Click += new System.EventHandler(this.tbDataExport_Click);
                    break;
                default:
                    break;
            }
            return ToolStripButton2;
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void tbCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards edits by having the embedded form reload its own data; with an empty
            // panel it does nothing.
            InitSubForm();
        }
        /// <summary>
        /// 初始化子窗体
        /// </summary>
        private void InitSubForm()
        {
            BaseForm fm = null;
            if ((fm = GetForm()) != null)
                fm.InitForm();
        }
        #endregion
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
            // Rename works only on the tree that has focus. In tvTop, category nodes cannot be
            // renamed. LabelEdit is switched on just for this edit and is switched off again by
            // tvTop_AfterLabelEdit.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                tvTop.LabelEdit = true;
                tvTop.SelectedNode.BeginEdit();
            }
            else if (tvButtom.Focused && tvButtom.SelectedNode != null)
            {
                tvButtom.LabelEdit = true;
                tvButtom.SelectedNode.BeginEdit();
            }
        }
      

        #region //控制修改是否保存
        /// <summary>
        /// Before moving to the clicked node, the currently embedded form is offered a save if it
        /// has unsaved changes (OtherFiles excepted). Clicking on empty space or on a placeholder
        /// node changes nothing after that prompt.
        /// </summary>
        private void tvTop_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode cuNode = tvTop.SelectedNode;
            if (cuNode != null)
            {
                if (this.GetForm() != null && this.GetForm().IsChangeData)
                {
                    if (this.GetForm().Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                        {
                            this.SaveData();
                        }
                    }
                }
            }
            TreeNode node = this.tvTop.GetNodeAt(e.X, e.Y);
            if (node != null && node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
            {
                this.tvTop.SelectedNode = node;
                // The data tree is built here and again inside Tv_TopClick, which also refreshes
                // the panel and toolbar for the new selection.
                this.CreateTreeButtom(this.tvTop.SelectedNode.Tag.ToString());
                Tv_TopClick();
            }
        }
        /// <summary>
        /// Offers a save for any changed form, including OtherFiles, then selects the clicked
        /// data-tree node. It always clears the tvTop selection at the end, so a tvTop-dependent
        /// action that follows will see nothing selected there.
        /// </summary>
        private void tvButtom_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode cuNode = tvButtom.SelectedNode;
            if (cuNode != null)
            {
                if (this.GetForm() != null && this.GetForm().IsChangeData)
                {
                    if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                    {
                        this.SaveData();
                    }
                }
            }
            TreeNode node = this.tvButtom.GetNodeAt(e.X, e.Y);
            if (node != null && node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
            {
                this.tvButtom.SelectedNode = node;
            }
            this.tvTop.SelectedNode = null;
        }
        #endregion

        #region 数据导出
        /// <summary>
        /// 数据导出
        /// </summary>
        private void tbDataExport_Click(object sender, EventArgs e)
        {

           //检查必备材料是否上传
            int num = 0;
            //检查项目信息
            List<string> Inforet = this.Check();
            //检查附件上传
            List<string> fileRet = this.CheckFiles(out num);
            //检查其他信息是否填写
            List<string> InfoCheck = this.CheckInfo();
            // Same three checks and priority as CheckData. Export runs only when all three lists
            // are empty. Because every check adds the no-selection marker unless tvTop has a
            // project node selected, reaching ExportMDB means the selected node and its category
            // parent are not null.
            if (InfoCheck.Count>0)
            {
                string ret = "";
                for (int df = 0; df < InfoCheck.Count; df++)
                {
                    if (InfoCheck[df].Trim()=="请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    ret += InfoCheck[df] + "，";
                }
                MessageBox.Show(ret + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (Inforet.Count > 0)
                {
                    string ret = "";
                    for (int df = 0; df < Inforet.Count; df++)
                    {
                        if (Inforet[df].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        ret += "《" + Inforet[df] + "》";
                    }
                    MessageBox.Show("该业务的必备材料" + ret + "未上传", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    if (fileRet.Count > 0)
                    {
                        string ret = "";
                        for (int df = 0; df < fileRet.Count; df++)
                        {
                            if (fileRet[df].Trim() == "请选择要导出项目结点")
                            {
                                MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            ret += "《" + fileRet[df] + "》";
                        }
                        MessageBox.Show("该业务的必备材料" + ret + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // ExportMDB receives the project ID and the code of its category node.
                        ExportMDB form = new ExportMDB(this.tvTop.SelectedNode.Tag.ToString(),this.tvTop.SelectedNode.Parent.Tag.ToString());
                        form.ShowDialog();
                    }
                }
            }
            
           
        }
        #endregion
        #region 数据导入
        /// <summary>
        /// 数据导入
        /// </summary>
        private void tbDataImport_Click(object sender, EventArgs e)
        {
            // Import runs as a modal dialog that is given this window and the business type. Both
            // trees are rebuilt afterwards so that imported projects show up.
            ImportMDB form = new ImportMDB(this,type);
            form.ShowDialog();
            InitForm();
        }
        #endregion


        #region 列表节点修改事件
        /// <summary>
        ///更新进度条
        /// </summary>
        private void farReport_ReportProgress(int value, int max, string title)
        {
            // Max is set before Progress so the bar's range is updated before the new value is
            // applied.
            this.frmProgress.Max = max;
            this.frmProgress.Title = title;
            this.frmProgress.Progress = value;
        }

        /// <summary>
        ///项目重命名
        /// </summary>
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit ended without a new text, so the edit is dropped and
            // label editing is switched off.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                this.tvTop.LabelEdit = false;
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", MessageBoxButtons.YesNo))
            {
                e.CancelEdit = true;
                this.tvTop.LabelEdit = false;
                return;
            }
            // When Function.CheckStr rejects the name, LabelEdit is left on so the user can rename
            // again without pressing Rename.
            if (!Function.CheckStr(e.Label))
            {
                MessageBox.Show("不能包含非法字符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.CancelEdit = true;
                this.tvTop.LabelEdit = true;
                return;
            }
            //重命名
            UT_Land_Devel_TableClass  pb = new UT_Land_Devel_TableClass();
            // Rename is done by the project table class for this business type. A false return is
            // reported as a name clash with an existing project, and the node keeps its old text.
            if (pb.Rename(e.Node.Tag.ToString(), e.Label,type))
            {
                tvTop.LabelEdit = false;
                // After a successful rename, the panel and data tree are rebuilt from the node's
                // unchanged ID so that the new name appears as the data-tree root title.
                InitBuildInfo();
                treeRootNodeButtom.Text = e.Label;
                tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                CreateTreeButtom(e.Node.Tag.ToString());
            }
            else
            {
                MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.CancelEdit = true;
                this.tvTop.LabelEdit = true;
            }
        }

        #endregion
        /// <summary>
        /// 编辑公共业务范围
        /// </summary>
        private void tmEditDictionary_Click(object sender, EventArgs e)
        {
            // The city code comes from the first row of the system parameter table, with "0" when
            // the table is empty. A non-numeric code makes int.Parse throw. This menu item is
            // hidden in the designer.
            SysTableClass ST = new SysTableClass();
            System.Data.DataTable dt = ST.Get_sysCtn_Paramter();
            string citys = "0";
            if (dt.Rows.Count > 0)
            {
                citys = dt.Rows[0]["Ctn_Code"].ToString();
            }
            // The dialog is disposed right after it closes, because ShowDialog does not dispose
            // the form it shows.
            SelectCity selectCity = new SelectCity(this, 4, int.Parse(citys), 0);
            selectCity.ShowDialog();
            selectCity.Dispose();
        }
        #region 窗体状态

        //插记录
        private void InsertfrmState()
        {
            // Codes match LoadfrmState: 2 for Maximized, 0 for Minimized, 1 for Normal.
            int State = 0;
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    State = 2;
                    break;
                case FormWindowState.Minimized:
                    State = 0;
                    break;
                case FormWindowState.Normal:
                    State = 1;
                    break;
                default:
                    break;
            }
            // RestoreBounds is stored while minimized, so that the next start restores the normal
            // size and position instead of the minimized ones.
            System.Drawing.Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            // All seven values are written in one call, including both splitter distances that
            // LoadfrmState reads back.
            frmState.InsertFrmState(State, bounds.X, bounds.Y, bounds.Width, bounds.Height, this.spcTop.SplitterDistance, this.spcLeft.SplitterDistance);
        }
        #endregion



        #region 新增项目
        /// <summary>
        /// 新增项目
        /// </summary>
        private void tbNew_Click(object sender, EventArgs e)
        {
            // Adding needs focus on tvTop with a category node selected; the new project goes
            // under that category code. The tree is rebuilt with the dialog's pro_ID so that the
            // new project is selected. If no project was created, the rebuild leaves no project
            // selected.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")
            {
                DialogProject f = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                f.ShowDialog();
                CreateTreeTop(type, f.pro_ID);
            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
           
        }
        #endregion

        #region 删除项目
        /// <summary>
        /// 删除项目
        /// </summary>
        private void tbDel_Click(object sender, EventArgs e)
        {
            // Delete needs focus on tvTop with a non-category node selected, plus confirmation.
            // The panel is emptied before the project's data is removed, so no form stays bound to
            // the deleted project.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                    plLeft.Controls.Clear();
                    // A Tag of "0" is treated as no project, so nothing is deleted for it.
                    if (tvTop.SelectedNode.Tag.ToString() != "0")
                    {
                        this.pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());
                        // After the rebuild, the last project of the last non-empty category is
                        // selected. If there is none, CreateTreeButtom finds no tvTop selection
                        // and only clears the data tree, whatever argument it gets.
                        CreateTreeTop(type);
                        if (tvTop.SelectedNode == null)
                        {
                            this.CreateTreeButtom(type);
                        }
                        else
                        {
                            this.CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                        }
                        tvButtom.ExpandAll();
                    }
                }              
            }
        }
        #endregion




        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="style">样式（项目基本信息 LAND_Prp_InFo 其他报件材料OtherFiles）</param>
        /// <param name="nodeId">项目Id</param>
        /// <returns></returns>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // The panel is emptied before the new form is built; the caller is responsible for
            // setting TopLevel, showing the form and adding it to the panel. An unknown style
            // returns null and leaves the panel empty.
            plLeft.Controls.Clear();
            Form form = null;
            switch (style)
            {
                case "LAND_Prp_InFo":
                    form = new LAND_Prp_InFo(nodeId);
                    break;
                case "OtherFiles":
                    // OtherFiles also receives the business type, whereas LAND_Prp_InFo gets only
                    // the project id.
                    form = new OtherFiles(nodeId, type);
                    break;            
                default:
                    break;
            }
            return form;
        }

        #region 报件导出
        /// <summary>
        /// 检查项目信息表
        /// </summary>
        /// <returns></returns>
        public List<string> Check()
        {
            // Returns the display names of required materials that have no uploaded file for the
            // project. It returns only the no-selection marker unless tvTop has a project node and
            // the data tree has either no selection or its root selected.
            List<string> lstr = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                lstr.Add("请选择要导出项目结点");
                return lstr;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                lstr.Add("请选择要导出项目结点");
                return lstr;
            }
            System.Data.DataTable dtCheck = null;
            string[] fileNo = null;
            string file = null;
            //根据当前业务类型查询最上面这个节点是哪个业务类型
            System.Data.DataTable requireOne = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
            // Joins the File_No value of every requirement row for the category into one comma
            // list and splits it. For example, rows "01" and "02,03" give ["01","02","03"]. With
            // no rows, fileNo stays null.
            for (int i = 0; i < requireOne.Rows.Count; i++)
            {
                if (i == requireOne.Rows.Count - 1)
                {
                    file += requireOne.Rows[i]["File_No"].ToString();
                }
                else
                {
                    file += requireOne.Rows[i]["File_No"].ToString() + ",";
                }
                fileNo = file.Split(',');
            }

            dtCheck = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), fileNo);

            if (dtCheck != null && dtCheck.Rows.Count > 0)
            {
                string str = "";
                foreach (System.Data.DataRow row in dtCheck.Rows)
                {
                    string fileNum = row["File_No"].ToString();
                    str = SysTableClass.GetFileDictName(fileNum);
                    // Uploaded files are looked up by the proId field, which tracks the last
                    // project chosen through the tree handlers.
                    System.Data.DataTable fileTable = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNum);
                    if (fileTable.Rows.Count<=0)
                    {
                        lstr.Add(str);
                    }

                }
            }
            return lstr;
        }
        /// <summary>
        /// 检查每个附件上传数量条件
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<string> CheckFiles(out int num)
        {
            // Each requirement row is a group: a comma list of file numbers and a minimum count
            // Num. The method returns on the first group that does not reach its minimum, with num
            // set to that group's Num.
            List<string> lstr = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                lstr.Add("请选择要导出项目结点");
                num = 0;
                return lstr;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                lstr.Add("请选择要导出项目结点");
                num = 0;
                return lstr;
            }
            int numCount = 0;
         //根据当前业务类型查询最上面这个节点是哪个业务类型
            System.Data.DataTable requireOne = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
            for (int j = 0; j < requireOne.Rows.Count; j++)
            {
                int store = 0;
                string[] fileNo = requireOne.Rows[j]["File_No"].ToString().Split(',');
                System.Data.DataTable dtCheck = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), fileNo);
                numCount = Convert.ToInt32(requireOne.Rows[j]["Num"]);
                for (int i = 0; i < fileNo.Length; i++)
                {
                    // Counts how many file numbers in the group have at least one upload for the
                    // selected project. For example, File_No "05,06,07" with Num 2 and only 05
                    // uploaded gives store 1, which is below 2, so the group fails.
                    int fileNum = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), fileNo[i]);
                    if (fileNum > 0)
                    {
                        store++;
                    }
                }
                if (store < numCount)
                {
                    // For a failing group, the names of its file numbers with no upload under the
                    // proId field are listed. If GetRequire returns no rows, that group is skipped
                    // and the loop goes on.
                    if (dtCheck != null && dtCheck.Rows.Count > 0)
                    {
                        string str = "";
                        foreach (System.Data.DataRow row in dtCheck.Rows)
                        {
                            string fileNum = row["File_No"].ToString();
                            str = SysTableClass.GetFileDictName(fileNum);
                            System.Data.DataTable fileTable = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNum);
                            if (fileTable.Rows.Count<=0)
                            {
                                lstr.Add(str);
                            }

                        }
                        num = numCount;
                        return lstr;
                    }
                }
               
            }
            // When every group passes, the list is empty and num holds the last group's Num, or 0
            // when there are no groups.
            num = numCount;
            return lstr;
        }
        /// <summary>
        /// 检查其他基本信息是否填写
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {
            // The check rules for the business type are read before the selection guards, so the
            // query runs even when only the marker is returned.
            System.Data.DataTable dt = sys_check.GetDataByType(type);
            List<string> lstr = new List<string>();
            List<string> tableNameList = new List<string>();
            List<string> tableInfoList = new List<string>();
            List<string> InfoList = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                InfoList.Add("请选择要导出项目结点");
                return InfoList;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                InfoList.Add("请选择要导出项目结点");
                return InfoList;
            }
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // Only adjacent duplicate table names are dropped. Table order A, A, B, A
                    // gives A, B, A, so a table that comes back non-adjacently is checked twice.
                    if (lstr.Count == 0)
                    {
                        lstr.Add(row["Table_Name"].ToString());
                    }
                    else
                    {
                        if (row["Table_Name"].ToString() != lstr[lstr.Count - 1])
                        {
                            lstr.Add(row["Table_Name"].ToString());
                        }
                    }
                }
            }

            for (int i = 0; i < lstr.Count; i++)
            {
                System.Data.DataTable dtCheckInfo = sys_check.GetDataByTabName(lstr[i]);
                if (dtCheckInfo.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dtCheckInfo.Rows)
                    {
                        string filename = row["Field_Name"].ToString();
                        // Reads the field's value from the table for the selected project. A field
                        // whose value is blank or whitespace adds its remark text to the result.
                        // When the project has no row in that table, nothing is reported for it.
                        System.Data.DataTable check = sys_check.GetCheck(filename, lstr[i], tvTop.SelectedNode.Tag.ToString());
                        //如果有数据说明已经录入
                        if (check.Rows.Count > 0)
                        {
                            if (String.IsNullOrEmpty(check.Rows[0][filename].ToString().Trim()))
                            {
                                InfoList.Add(row["remark"].ToString());
                            }
                        }


                    }
                }
            }
            return InfoList;
        }

        #endregion




        /// <summary>
        /// 点击项目树节点操作
        /// </summary>
        private void Tv_TopClick()
        {
            // Makes the clicked tvTop node current: the proId field takes its Tag, the data tree
            // is rebuilt and expanded, and the info form and toolbar are refreshed. For a category
            // node, CreateTreeButtom leaves the data tree empty and InitBuildInfo adds no form.
            if (tvTop.SelectedNode != null)
            {
                this.treeRootNodeButtom.Name = "tvButtonRoot";
                this.treeRootNodeButtom.ContextMenuStrip = null;
                this.proId = tvTop.SelectedNode.Tag.ToString();
                this.CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                this.tvButtom.ExpandAll();
                this.InitBuildInfo();
                this.CheckToolsAndMenu(tvTop.SelectedNode, 1);
            }
            else
            {
                tvButtom.Nodes.Clear();
            }
        }
        #region 切换窗体内容
        private void tvButtom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The toolbar is updated for the new node before any save prompt or form switch.
            this.CheckToolsAndMenu(e.Node, 1);
            BaseForm fm = null;
            if (this.plLeft.Controls.Count > 0)
            {
                // The panel's only child is cast straight to BaseForm, unlike GetForm, which uses
                // a soft cast.
                fm = (BaseForm)this.plLeft.Controls[0];
            }
            if (fm != null && fm.IsChangeData)
            {
                if (fm.Name.Trim().ToUpper() != "OTHERFILES")
                {
                    if (fm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (MessageBox.Show("信息已经修改,需要保存吗！", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.SaveData();
                        }
                    }
                }
            }
            // The data-tree root and the placeholder nodes (no Tag) load nothing. Any other node's
            // Tag is the style key for LoadFrm, and the project comes from the proId field rather
            // than from the tree.
            if (e.Node != null && e.Node.Name != "rootNode" && e.Node.Tag != null)
            {
                string style = this.tvButtom.SelectedNode.Tag.ToString();
                BaseForm form = (BaseForm)LoadFrm(style, this.proId);
                if (form != null)
                {
                    // TopLevel is cleared before the form is added, as required for hosting a Form
                    // inside the panel.
                    form.TopLevel = false;
                    form.Show();
                    this.plLeft.Controls.Add(form);
                }
            }
        }

        #endregion
        private void tmHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the manual is shown as a "help file not found"
                // message that includes the path.
                FileViewer.Open(this.SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + this.SysfilePath + "），是否已被删除", "系统提示");
            }
        }

        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // The About and update-log windows are shown modally and hold no state in this window.
            About about = new About();
            about.ShowDialog();
        }

        private void tsUpdate_Click(object sender, EventArgs e)
        {
            UpdateJournal update = new UpdateJournal();
            update.ShowDialog();
        }
    }
}
