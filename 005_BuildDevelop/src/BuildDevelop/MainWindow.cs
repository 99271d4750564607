/*
 * Shows a main window built around two linked trees and a panel that hosts one embedded editing
 * form at a time. The top tree has one business node per dictionary row of the current business
 * type, and each holds that business's projects. Selecting a project rebuilds the bottom tree of
 * data sections, and choosing a section loads the matching BaseForm into plLeft using the shared
 * proId. Toolbar and menu handlers act either on the hosted form (save, cancel, validate) or on
 * the selected project (new, delete, rename, import, export), and export runs the same three
 * checks as CheckData before it opens the export dialog. The window's size, position and splitter
 * positions are read through FrmState at construction and written back on a confirmed close.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Collections.Generic;
using BuildLandBusiness;
using Valnomex.DataAccess;
using BuildLandControlLibrary;
using System.Diagnostics;

namespace BuildDevelop
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Id of the project whose data the bottom tree and the embedded forms show. CreateTreeTop
        /// and Tv_TopClick set it, and LoadFrm, Check and CheckFiles read it.
        /// </summary>
        private string proId;                                          //项目编号
        /// <summary>
        /// Business type passed to the constructor. It picks which dictionary rows become top-level
        /// business nodes, and it is passed on to rename, import and OtherFiles.
        /// </summary>
        private string type = "";
        public string proDataId;

        SysTableClass sysTableClass = new SysTableClass();
        DictionaryServices dictionaryServices = new DictionaryServices();
        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        sys_AnyFileServices sys_any = new sys_AnyFileServices();
        sysCheckServices sys_check = new sysCheckServices();
        UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();
        BuildLandBusiness.TvTopServices tvTopServices = new BuildLandBusiness.TvTopServices();
        FrmState frmState = new FrmState();

        System.Data.DataTable dvDataTable = new System.Data.DataTable();               //树状图（项目名称）
        frmProgressBar frmProgress = new frmProgressBar();

        TreeNode treeRootNodeButtom = new TreeNode();

        bool checkClose = false;

        /// <summary>
        /// The order matters: the designer controls must exist before LoadfrmState sets splitter
        /// distances, and the restored layout is applied before InitForm fills the trees.
        /// </summary>
        public MainWindow(string buessType)
        {
            type = buessType;
            InitializeComponent();
            LoadfrmState();
            InitForm();
        }

        /// <summary>
        /// CreateTreeTop already rebuilds the bottom tree for the project it selects. The second
        /// call here rebuilds it again from the selected node's Tag, and only when something ended
        /// up selected.
        /// </summary>
        private void InitForm()
        {
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            {
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
            }
        }

        /// <summary>
        /// 载入主窗体状态信息
        /// </summary>
        private void LoadfrmState()
        {
            // Each row of the state table is a Key/Value pair. Rows with an empty Value are
            // skipped, and keys that are not recognised fall through to the default case.
            DataTable dtFrmState = new DataTable();

            //获取窗体状态信息
            dtFrmState = frmState.LoadFrmState();

            // Coordinates are collected first and applied together after the loop, so the order of
            // the X and Y rows in the table does not matter, and a missing key leaves that
            // coordinate at 0.
            int FrmX = 0;       //窗体在屏幕中的X坐标
            int FrmY = 0;       //窗体在屏幕中的Y坐标

            //设置窗体状态
            for (int i = 0; i < dtFrmState.Rows.Count; i++)
            {
                if (dtFrmState.Rows[i]["Value"].ToString() != "")
                {
                    switch (dtFrmState.Rows[i]["Key"].ToString())
                    {
                        case "窗体状态":
                            // Reverses the encoding used in InsertfrmState: "0" gives Minimized,
                            // "1" gives Normal, and any other non-empty value gives Maximized,
                            // which is what InsertfrmState writes as "2".
                            if (dtFrmState.Rows[i]["Value"].ToString() == "0")
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                            else if (dtFrmState.Rows[i]["Value"].ToString() == "1")
                            {
                                this.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                this.WindowState = FormWindowState.Maximized;
                            }
                            break;
                        case "窗体在屏幕中的Y坐标":
                            // int.Parse throws FormatException on a non-numeric value. That
                            // exception is not caught here, so it leaves the constructor.
                            FrmY = int.Parse(dtFrmState.Rows[i]["Value"].ToString());
                            break;
                        case "窗体在屏幕中的X坐标":
                            FrmX = int.Parse(dtFrmState.Rows[i]["Value"].ToString());

                            break;
                        case "窗体的宽度":
                            this.Width = int.Parse(dtFrmState.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的高度":
                            this.Height = int.Parse(dtFrmState.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏横向位置":
                            // Setting SplitterDistance on a SplitContainer throws if the value
                            // falls outside what the container's current size and minimum panel
                            // sizes allow.
                            spcTop.SplitterDistance = int.Parse(dtFrmState.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏纵向位置":
                            spcLeft.SplitterDistance = int.Parse(dtFrmState.Rows[i]["Value"].ToString());
                            break;
                        default:

                            break;
                    }
                }
            }

            this.Location = new System.Drawing.Point(FrmX, FrmY);

        }
        /// <summary>
        /// Only runs when checkClose is false. On Yes it saves the window state first, then offers
        /// to save unsaved changes in the hosted form (OtherFiles forms are excluded), and then
        /// deletes copy.txt from the startup folder if it exists. Answering No to the exit question
        /// cancels the close.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!checkClose)
            {
                if (MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    //插入窗体状态信息
                    InsertfrmState();
                    BaseForm frm;
                    if ((frm = GetForm()) != null)
                    {
                        if (frm.IsChangeData)
                        {
                            if (frm.Name.Trim().ToUpper() != "OTHERFILES")
                            {
                                // This path calls the hosted form's SaveData directly, so the
                                // CheckData validation that the toolbar save performs is not run
                                // before saving on exit.
                                if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存.", "系统提示", MessageBoxButtons.YesNo))
                                {
                                    frm.SaveData();
                                }
                                else
                                {
                                    e.Cancel = false;
                                }
                            }

                        }
                    }
                    // copy.txt is looked up next to the executable through
                    // Application.StartupPath. Nothing happens if the file is absent.
                    string DeleteCopyPath = System.Windows.Forms.Application.StartupPath + "\\copy.txt";
                    FileInfo DeleteCopyPathInfo = new FileInfo(DeleteCopyPath);
                    if (DeleteCopyPathInfo.Exists)
                    {
                        DeleteCopyPathInfo.Delete();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 获取子窗体
        /// </summary>
        /// <returns></returns>
        private BaseForm GetForm()
        {
            // plLeft holds at most one hosted form because every loader clears it first. The first
            // control is returned cast with "as", so the result is null when the panel is empty or
            // when its first control is not a BaseForm.
            foreach (Control c in this.plLeft.Controls)
            {
                return c as BaseForm;
            }
            return null;
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Shared by the Save button, the Save menu item and the "save before switching" prompts.
        /// The hosted form's CheckData must pass before its SaveData runs. A failed check shows the
        /// form's own message, and any exception from either call is caught and shown with its
        /// message.
        /// </summary>
        private void SaveData()
        {
            try
            {
                BaseForm frm;
                if ((frm = GetForm()) != null)
                {
                    string msg = "";
                    if (!frm.CheckData(out msg))
                    {
                        MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                    {
                        // A false return is reported by nothing here, so any message about it has
                        // to come from the form itself.
                        bool isSuccess = frm.SaveData();
                        if (isSuccess)
                        {
                            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 节点判断

        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="endbleStyle"></param>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            // The placeholder nodes tnVirNo1 and tnVirNo2 and the bottom tree's rootNode leave the
            // current enabled states unchanged, as does a null node.
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")
                {
                    switch (treeNode.Name)
                    {
                        // Both branches enable the same toolbar buttons. The only difference is
                        // the Export menu item, which is enabled for a project node in the top
                        // tree and disabled for any other node, such as a bottom-tree section. The
                        // Export toolbar button stays enabled in both cases.
                        case "nodeProject":
                            #region 工具条属性
                            this.tbDel.Enabled = true;
                            this.tbEditName.Enabled = true;
                            this.tbCheck.Enabled = true;
                            this.tbSave.Enabled = true;
                            this.tbCancel.Enabled = true;
                            this.tbDataImport.Enabled = true;
                            this.tbDataExport.Enabled = true;
                            #endregion

                            #region 菜单
                            this.tmSave.Enabled = true;
                            this.tmDel1.Enabled = true;
                            this.tmCancel.Enabled = true;
                            this.tmDataImport.Enabled = true;
                            this.tmCheck.Enabled = true;
                            this.tmDataExport.Enabled = true;
                            #endregion
                            break;
                        default:
                            #region 工具条属性
                            this.tbDel.Enabled = true;
                            this.tbEditName.Enabled = true;
                            this.tbCheck.Enabled = true;
                            this.tbSave.Enabled = true;
                            this.tbCancel.Enabled = true;
                            this.tbDataImport.Enabled = true;
                            this.tbDataExport.Enabled = true;
                            #endregion

                            #region 菜单
                            this.tmSave.Enabled = true;
                            this.tmDel1.Enabled = true;
                            this.tmCancel.Enabled = true;
                            this.tmDataImport.Enabled = true;
                            this.tmDataExport.Enabled = false;
                            this.tmCheck.Enabled = true;
                            #endregion
                            break;
                    }
                }
            }
        }
        private void tbCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }


        /// <summary>
        /// 检查数据合法性
        /// </summary>
        private void CheckData()
        {

            // Either tree having a selection lets the checks run. The checks themselves still
            // require a project node in the top tree, and they report that need through the
            // sentinel entry handled below.
            if (tvTop.SelectedNode != null || tvButtom.SelectedNode != null)
            {
                // Filled by CheckFiles with the required attachment count of the group that
                // failed, and used only in that failure message.
                int num = 0;
                //检查报件必备文件
                List<string> files = Check();

                //检查附件
                List<string> fileFiles = CheckFiles(out num);

                //检查基本信息表
                List<string> info = CheckInfo();

                string text;
                // Only the first failing category is reported, in this order of priority:
                // basic-information table, then required files, then attachment groups. For
                // example, a project with an empty information table and missing files shows only
                // the information message.
                if (info.Count > 0)
                {
                    text = "";

                    for (int i = 0; i < info.Count; i++)
                    {
                        // Check, CheckFiles and CheckInfo return this exact string as their only
                        // entry when the selection is not usable. It is turned into a "select a
                        // project" prompt instead of being listed as a finding.
                        if (info[i].Trim() == "请选择要导出项目结点")
                        {
                            System.Windows.Forms.MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            return;
                        }
                        // Unlike the export path, the information messages are joined here with no
                        // separator or suffix.
                        text += info[i];
                    }

                    System.Windows.Forms.MessageBox.Show(text, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                }
                else if (files.Count > 0)
                {
                    text = "";
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (files[i].Trim() == "请选择要导出项目结点")
                        {
                            System.Windows.Forms.MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            return;
                        }
                        // Each missing file name is wrapped in 《》 and appended. For example, the
                        // missing names A and B produce 《A》《B》 inside the message.
                        text = text + "《" + files[i] + "》";
                    }

                    System.Windows.Forms.MessageBox.Show("该业务的必备材料" + text + "未上传", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (fileFiles.Count > 0)
                {
                    text = "";
                    for (int i = 0; i < fileFiles.Count; i++)
                    {
                        if (fileFiles[i].Trim() == "请选择要导出项目结点")
                        {
                            System.Windows.Forms.MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                            return;
                        }
                        text = text + "《" + fileFiles[i] + "》";
                    }
                    System.Windows.Forms.MessageBox.Show("该业务的必备材料" + text + "必须上传其中" + num + "条附件", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("检查通过！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }

        }


        /// <summary>
        /// 加载项目基本信息

        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();
            string strProId = "";
            // With no top selection the id stays empty. The panel is then filled only if
            // blProjBuild.GetData("") returns rows, and even then nothing is hosted because the
            // selection check below fails.
            if (tvTop.SelectedNode != null)
            {
                strProId = tvTop.SelectedNode.Tag.ToString();
            }
            System.Data.DataTable table = blProjBuild.GetData(strProId);
            // Having no basic-info rows for the project leaves the panel empty rather than opening
            // an empty ProLand_Info form.
            if (table.Rows.Count < 1) return;
            if (tvTop.SelectedNode != null)
            {
                if (tvTop.SelectedNode.Name != "nodeRoot")
                {
                    ProLand_Info frm = new ProLand_Info(tvTop.SelectedNode.Tag.ToString());
                    // A Form has to have TopLevel set to false before it can be added as a child
                    // control. Otherwise WinForms raises an ArgumentException when it is added to
                    // plLeft.
                    frm.TopLevel = false;
                    frm.Show();
                    plLeft.Controls.Add(frm);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole top tree. Two unnamed placeholder nodes come first, then one nodeRoot
        /// per dictionary row (Tag = ID_CHILD_CODE), each holding nodeProject children (Tag =
        /// project ID) with Delete and Rename context menus. The last project of every business
        /// node is selected in turn, so the final selection is the last project of the last
        /// business node that has any. For example, with businesses of 3 and 0 projects, the third
        /// project of the first business ends up selected.
        /// </summary>
        public void CreateTreeTop(string type)
        {
            tvTop.Nodes.Clear();
            TreeNode tnVirNo1 = new TreeNode();
            tnVirNo1.Name = "tnVirNo1";
            TreeNode tnVirNo2 = new TreeNode();
            tnVirNo2.Name = "tnVirNo2";
            tvTop.Nodes.Add(tnVirNo1);
            tvTop.Nodes.Add(tnVirNo2);
            // The business nodes come from the dictionary rows for the current type. A business
            // node's Tag is the code that Check and CheckFiles later read back through
            // SelectedNode.Parent.Tag.
            DataTable dictTable = dictionaryServices.GetDataByType(type);
            foreach (DataRow dr in dictTable.Rows)
            {
                string projId = null;
                DataTable tvTopRootDT = tvTopServices.GetData(type);

                TreeNode treeChildNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());
                projId = dr["ID_CHILD_CODE"].ToString();
                treeChildNode.Name = "nodeRoot";
                treeChildNode.Tag = projId;
                ContextMenuStrip cms = new ContextMenuStrip();
                // The business-node menu offers only "new project". It goes through tbNew_Click,
                // which acts only when tvTop is focused and a nodeRoot is selected.
                ToolStripButton tsb = new ToolStripButton("新增项目"); tsb.Width = 60;
                tsb.Click += new EventHandler(tbNew_Click);
                cms.Items.Add(tsb);

                treeChildNode.ContextMenuStrip = cms;

                tvTop.Nodes.Add(treeChildNode);

                DataTable dt = pro_info.GetData(projId);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ContextMenuStrip cmsTwo = new ContextMenuStrip();
                    ToolStripButton tsbTwo = new ToolStripButton();

                    TreeNode treeNode = new TreeNode(dt.Rows[i]["Pro_Name"].ToString());
                    treeNode.Name = "nodeProject";
                    treeNode.Tag = dt.Rows[i]["ID"].ToString();

                    tsbTwo = new ToolStripButton("删除项目"); tsbTwo.Width = 60;
                    tsbTwo.Click += new EventHandler(tbDel_Click);
                    cmsTwo.Items.Add(tsbTwo);

                    tsbTwo = new ToolStripButton("重命名"); tsbTwo.Width = 60;
                    tsbTwo.Click += new EventHandler(tbEditName_Click);
                    cmsTwo.Items.Add(tsbTwo);
                    treeNode.ContextMenuStrip = cmsTwo;

                    treeChildNode.Nodes.Add(treeNode);
                    if (i == dt.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = treeNode;
                        treeRootNodeButtom.ContextMenuStrip = null;
                        treeRootNodeButtom.Name = "tvButtonRoot";
                        // proId is only reassigned when a project is selected. With no projects at
                        // all it keeps its previous value, which is then passed to
                        // CreateTreeButtom.
                        proId = treeNode.Tag.ToString();
                    }
                }

            }
            // These three steps are what refresh the rest of the window after the top tree is
            // rebuilt: the bottom sections, the embedded basic-info form, and the toolbar and menu
            // states for the final selection.
            CreateTreeButtom(this.proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }

        /// <summary>
        /// Rebuilds the bottom tree only when the top selection is a project node, and clears it
        /// otherwise. projId "0" or empty leaves the bottom tree empty. Otherwise it adds two
        /// placeholders and then the project root (Tag "0", named rootNode) with its section nodes.
        /// </summary>
        public void CreateTreeButtom(string projId)
        {
            if (tvTop.SelectedNode != null)
            {
                if (tvTop.SelectedNode.Name == "nodeProject")
                {
                    tvButtom.Nodes.Clear();
                    string projName = string.Empty;
                    if (projId != "0" && projId.Length > 0)
                    {
                        // The root's label is the project name looked up by id. If no row is
                        // found, the root is added with an empty label.
                        DataTable dt = pro_info.GetDataByPro_Id(projId);

                        if (dt.Rows.Count > 0)
                        {
                            projName = dt.Rows[0]["Pro_Name"].ToString();
                        }
                        TreeNode treeChildNode = new TreeNode();
                        treeChildNode.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(treeChildNode);
                        TreeNode treeChildNodeTwo = new TreeNode();
                        treeChildNodeTwo.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(treeChildNodeTwo);
                        TreeNode rootNode = new TreeNode(projName);
                        rootNode.Tag = "0";
                        rootNode.Name = "rootNode";
                        tvButtom.Nodes.Add(rootNode);
                        rootNode.Expand();
                        TreeNode nodeBuildInfo = new TreeNode("项目基本信息表");
                        // Section Tags are the keys LoadFrm switches on to choose which form to
                        // host. They must stay in step with the case labels there.
                        nodeBuildInfo.Tag = "ProLand_Info";
                        rootNode.Nodes.Add(nodeBuildInfo);
                        TreeNode nodeBuild = new TreeNode("工程量");
                        // The "工程量" grouping node has an empty Tag, which matches no LoadFrm case,
                        // so selecting it hosts no form.
                        nodeBuild.Tag = "";

                        TreeNode nodeLandNeta = new TreeNode("土地平整工程");
                        nodeLandNeta.Tag = "Land_Neta_Pro";
                        TreeNode nodeLandWater = new TreeNode("农田水利工程");
                        nodeLandWater.Tag = "Land_Water";
                        TreeNode LandAdjust = new TreeNode("整理前后对照表");
                        LandAdjust.Tag = "Land_Adjuest";
                        TreeNode LandType = new TreeNode("不参与整理地类明细表");
                        LandType.Tag = "Land_Type_Info";
                        TreeNode nodeTJNeta = new TreeNode("田间道路工程");
                        nodeTJNeta.Tag = "TJ_Neta";

                        nodeBuild.Nodes.Add(nodeLandNeta);
                        nodeBuild.Nodes.Add(nodeLandWater);
                        nodeBuild.Nodes.Add(nodeTJNeta);
                        nodeBuild.Nodes.Add(LandAdjust);
                        nodeBuild.Nodes.Add(LandType);
                        TreeNode nodeOtherFiles = new TreeNode("其它报件材料");
                        nodeOtherFiles.Tag = "File_List";
                        rootNode.Nodes.Add(nodeBuild);
                        rootNode.Nodes.Add(nodeOtherFiles);
                    }
                    tvButtom.ExpandAll();
                    if (tvButtom.SelectedNode != null)
                    {
                        // Recurses with the selected bottom node's Tag as the project id. Because
                        // rootNode's Tag is "0", passing it leaves the bottom tree empty.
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
        /// 创建新建项目时的上部树
        /// </summary>
        /// <param name="type"></param>
        /// <param name="prjoId"></param>
        public void CreateTreeTop(string type, string prjoId)
        {
            tvTop.Nodes.Clear();
            TreeNode tnVirNo1 = new TreeNode();
            tnVirNo1.Name = "tnVirNo1";
            TreeNode tnVirNo2 = new TreeNode();
            tnVirNo2.Name = "tnVirNo2";
            tvTop.Nodes.Add(tnVirNo1);
            tvTop.Nodes.Add(tnVirNo2);
            DataTable dictTable = dictionaryServices.GetDataByType(type);
            foreach (DataRow dr in dictTable.Rows)
            {
                string projId = null;
                DataTable tvTopRootDT = tvTopServices.GetData(type);

                TreeNode treeChildNode = new TreeNode(dr["NA_CHILD_NAME"].ToString());
                projId = dr["ID_CHILD_CODE"].ToString();
                treeChildNode.Name = "nodeRoot";
                treeChildNode.Tag = projId;
                ContextMenuStrip cms = new ContextMenuStrip();
                ToolStripButton tsb = new ToolStripButton("新增项目"); tsb.Width = 60;
                tsb.Click += new EventHandler(tbNew_Click);
                cms.Items.Add(tsb);

                treeChildNode.ContextMenuStrip = cms;

                tvTop.Nodes.Add(treeChildNode);

                DataTable dt = pro_info.GetData(projId);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ContextMenuStrip cmsTwo = new ContextMenuStrip();
                    ToolStripButton tsbTwo = new ToolStripButton();

                    TreeNode treeNode = new TreeNode(dt.Rows[i]["Pro_Name"].ToString());
                    treeNode.Name = "nodeProject";
                    treeNode.Tag = dt.Rows[i]["ID"].ToString();

                    tsbTwo = new ToolStripButton("删除项目"); tsbTwo.Width = 60;
                    tsbTwo.Click += new EventHandler(tbDel_Click);
                    cmsTwo.Items.Add(tsbTwo);

                    tsbTwo = new ToolStripButton("重命名"); tsbTwo.Width = 60;
                    tsbTwo.Click += new EventHandler(tbEditName_Click);
                    cmsTwo.Items.Add(tsbTwo);
                    treeNode.ContextMenuStrip = cmsTwo;

                    treeChildNode.Nodes.Add(treeNode);

                    if (prjoId != null)
                    {
                        if (dt.Rows[i]["ID"].ToString() == prjoId.Trim())
                        {
                            tvTop.SelectedNode = treeNode;
                            // proId is set to the untrimmed prjoId, although the match above
                            // compared against the trimmed value.
                            this.proId = prjoId;
                        }
                    }
                    else
                    {
                        if (i == dt.Rows.Count - 1)
                        {
                            tvTop.SelectedNode = treeNode;
                            treeRootNodeButtom.ContextMenuStrip = null;
                            treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = treeNode.Tag.ToString();
                        }
                    }
                }

            }
            CreateTreeButtom(this.proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);

        }
        /// <summary>
        /// Builds a context-menu button wired to one of the window's handlers, chosen by action: 1
        /// new, 2 delete, 3 rename, 4 import, 5 export. Any other value returns a button with no
        /// click handler.
        /// </summary>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            ToolStripButton ts = new ToolStripButton(title);
            ts.Width = 100;
            switch (action)
            {
                case 1:
                    ts.Click += new EventHandler(tbNew_Click);
                    break;
                case 2:
                    ts.Click += new EventHandler(tbDel_Click);
                    break;
                case 3:
                    ts.Click += new EventHandler(tbEditName_Click);
                    break;
                case 4:
                    ts.Click += new EventHandler(tbDataImport_Click);
                    break;
                case 5:
                    ts.Click += new EventHandler(tbDataExport_Click);
                    break;

            }
            return ts;
        }
        private void tbCancel_Click(object sender, EventArgs e)
        {
            //取消
            InitSubForm();
        }

        /// <summary>
        /// Cancel discards edits by asking the hosted form to reload itself through its InitForm.
        /// With no hosted form it does nothing.
        /// </summary>
        private void InitSubForm()
        {
            BaseForm frm;
            if ((frm = GetForm()) != null)
                frm.InitForm();
        }

        private void tbExit_Click(object sender, EventArgs e)
        {
            //退出
            Close();
        }

        /// <summary>
        /// Renaming acts on whichever tree has keyboard focus. Business nodes in the top tree
        /// cannot be renamed. LabelEdit is switched on only for this edit, and tvTop_AfterLabelEdit
        /// switches it back off when the edit is confirmed or abandoned.
        /// </summary>
        private void tbEditName_Click(object sender, EventArgs e)
        {
            if (tvTop.Focused)
            {
                if (tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
                {
                    tvTop.LabelEdit = true;
                    tvTop.SelectedNode.BeginEdit();
                }
            }
            else if (tvButtom.Focused)
            {
                if (tvButtom.SelectedNode != null)
                {
                    tvButtom.LabelEdit = true;
                    tvButtom.SelectedNode.BeginEdit();
                }
            }
        }

        /// <summary>
        /// 树节点切换前事件

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_MouseDown(object sender, MouseEventArgs e)
        {

            // Before the selection changes, the user is offered a save of the hosted form's
            // pending changes. Choosing No closes the hosted form, which drops those changes.
            // OtherFiles forms are not prompted.
            TreeNode tn = tvTop.SelectedNode;
            if (tn != null)
            {
                BaseForm frm;
                if ((frm = GetForm()) != null)
                {

                    if (frm.IsChangeData)
                    {
                        if (frm.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                            {
                                SaveData();
                            }
                            else
                            {
                                frm.Close();
                            }
                        }
                    }
                }
            }

            // The target node is found by hit-testing the mouse position, because on MouseDown
            // SelectedNode still holds the previous node. Clicks on empty space or on the
            // placeholder nodes change nothing.
            TreeNode treeNode = tvTop.GetNodeAt(e.X, e.Y);
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2")
                {
                    tvTop.SelectedNode = treeNode;

                    // Tv_TopClick repeats this rebuild and also sets proId, reloads the basic-info
                    // form and updates the toolbar and menu states.
                    CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());

                    Tv_TopClick();
                }
            }
        }

        /// <summary>
        /// 树节点切换前事件

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvButtom_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvButtom.SelectedNode;
            if (tn != null)
            {
                BaseForm frm;
                if ((frm = GetForm()) != null)
                {
                    if (frm.IsChangeData)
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
            }
            TreeNode treeNode = tvButtom.GetNodeAt(e.X, e.Y);
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2")
                {
                    tvButtom.SelectedNode = treeNode;

                }

            }
            tvTop.SelectedNode = null;
        }


        /// <summary>
        /// 数据导出事件

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDataExport_Click(object sender, EventArgs e)
        {
            // Export runs the same three checks as CheckData, in the same priority order. The
            // export dialog opens only when all three lists come back empty.
            int num = 0;
            //检查报件必备文件
            List<string> list = Check();

            //检查附件
            List<string> listFiles = CheckFiles(out num);

            //检查基本信息表
            List<string> listInfo = CheckInfo();

            string text;
            if (listInfo.Count > 0)
            {
                text = "";

                for (int i = 0; i < listInfo.Count; i++)
                {
                    if (listInfo[i].Trim() == "请选择要导出项目结点")
                    {
                        System.Windows.Forms.MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    // Information entries are joined with a trailing "，" and followed by a
                    // "required, cannot be empty" suffix. For example, the entries X and Y give
                    // "X，Y，是必填项,不能为空！".
                    text = text + listInfo[i] + "，";
                }

                System.Windows.Forms.MessageBox.Show(text + "是必填项,不能为空！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            }
            else if (list.Count > 0)
            {
                text = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Trim() == "请选择要导出项目结点")
                    {
                        System.Windows.Forms.MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    text = text + "《" + list[i] + "》";
                }


                System.Windows.Forms.MessageBox.Show("该业务的必备材料" + text + "未上传", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (listFiles.Count > 0)
            {
                text = "";
                for (int i = 0; i < listFiles.Count; i++)
                {
                    if (listFiles[i].Trim() == "请选择要导出项目结点")
                    {
                        System.Windows.Forms.MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                        return;
                    }
                    text = text + "《" + listFiles[i] + "》";
                }

                System.Windows.Forms.MessageBox.Show("该业务的必备材料" + text + "必须上传其中" + num + "条附件", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // Reaching this branch means the checks found a project node selected in the top
                // tree, so both SelectedNode and its business-node Parent are non-null here.
                ExportMDB export = new ExportMDB(tvTop.SelectedNode.Tag.ToString(), tvTop.SelectedNode.Parent.Tag.ToString());
                export.ShowDialog();
            }
        }

        private void tbDataImport_Click(object sender, EventArgs e)
        {
            // The import dialog receives this window and the business type. Once it closes,
            // InitForm rebuilds both trees so that imported projects appear.
            ImportMDB import = new ImportMDB(this, type);
            import.ShowDialog();
            InitForm();
        }

        private void farReport_ReportProgress(int value, int max, string title)
        {
            frmProgress.Max = max;
            frmProgress.Title = title;
            frmProgress.Progress = value;

        }
        /// <summary>
        /// 名称编辑后要重新保存名称到数据库

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // WinForms passes a null Label when the edit is cancelled or the text is left
            // unchanged. In that case the edit is dropped and label editing is turned off again.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                tvTop.LabelEdit = false;
                return;
            }
            if (DialogResult.Yes == MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", MessageBoxButtons.YesNo))
            {
                // Function.CheckStr screens the new name for characters it rejects. Only a name
                // that passes is sent to Rename, together with the business type.
                if (Function.CheckStr(e.Label))
                {
                    UT_Land_Devel_TableClass blPB = new UT_Land_Devel_TableClass();

                    // A false result from Rename is reported as a clash with an existing name. In
                    // that case the edit is cancelled and LabelEdit is left on so the user can try
                    // again.
                    if (blPB.Rename(e.Node.Tag.ToString(), e.Label, type))
                    {
                        tvTop.LabelEdit = false;
                        InitBuildInfo();
                        this.treeRootNodeButtom.Text = e.Label;
                        // The node's Tag is written back unchanged. The bottom tree is then
                        // rebuilt from the renamed project's id so that its root label shows the
                        // new name.
                        tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                        CreateTreeButtom(e.Node.Tag.ToString());
                    }
                    else
                    {
                        MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.CancelEdit = true;
                        tvTop.LabelEdit = true;
                    }
                }
                else
                {
                    MessageBox.Show("不能包含非法字符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        private void tmEditDictionary_Click(object sender, EventArgs e)
        {
            SysTableClass sys = new SysTableClass();

            // The city code comes from the first parameter row, or is "0" when the table has no
            // rows. int.Parse throws if Ctn_Code is not numeric.
            DataTable dt = sys.Get_sysCtn_Paramter();
            string cityId = "0";

            if (dt.Rows.Count > 0)
            {
                cityId = dt.Rows[0]["Ctn_Code"].ToString();
            }
            SelectCity city = new SelectCity(this, 4, int.Parse(cityId), 0);
            city.ShowDialog();
            city.Dispose();
        }

        /// <summary>
        /// Writes the state in the encoding LoadfrmState reads back: 0 for Minimized, 1 for Normal
        /// and 2 for Maximized. The two splitter distances are saved along with the bounds.
        /// </summary>
        private void InsertfrmState()
        {

            int frmState = 0;
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    frmState = 2;
                    break;
                case FormWindowState.Minimized:
                    frmState = 0;
                    break;
                case FormWindowState.Normal:
                    frmState = 1;
                    break;

            }

            System.Drawing.Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            this.frmState.InsertFrmState(frmState, bounds.X, bounds.Y, bounds.Width, bounds.Height, spcTop.SplitterDistance, spcLeft.SplitterDistance);


        }

        /// <summary>
        /// A new project can only be added under a business node, and tvTop must hold focus. After
        /// the dialog closes, the top tree is rebuilt with the project id the dialog reports. If
        /// that id is null, the last-project rule selects the node instead.
        /// </summary>
        private void tbNew_Click(object sender, EventArgs e)
        {
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")
            {
                //新建项目

                DialogProject dialogProject = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                dialogProject.ShowDialog();
                CreateTreeTop(type, dialogProject.pro_ID);
            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tbDel_Click(object sender, EventArgs e)
        {
            // Deletion only applies to the top tree while it has focus. Business nodes cannot be
            // deleted, and a project whose Tag is "0" is skipped after the hosted forms have
            // already been disposed.
            if (tvTop.Focused)
            {
                //删除项目
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                            plLeft.Controls.Clear();
                            if (tvTop.SelectedNode.Tag.ToString() != "0")
                            {
                                // All data for the project is removed through the project service.
                                // The top tree is then rebuilt, which also moves the selection to
                                // another project.
                                pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());
                                CreateTreeTop(type);//移除树节点;               
                                if (tvTop.SelectedNode == null)
                                {

                                    // With nothing selected in the top tree, CreateTreeButtom only
                                    // clears the bottom tree, so the business type passed here is
                                    // never used as an id.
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
            }
        }


        /// <summary>
        /// Disposes whatever form plLeft currently hosts, then creates the form matching a section
        /// Tag from the bottom tree, bound to nodeId. Every form except OtherFiles takes only the
        /// id. An unknown style, including the grouping node's empty Tag, returns null.
        /// </summary>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();

            Form form = null;
            switch (style)
            {
                case "ProLand_Info":
                    form = new ProLand_Info(nodeId);
                    break;
                case "Land_Adjuest":
                    form = new Land_Adjuest(nodeId);
                    break;
                case "Land_Neta_Pro":
                    form = new Land_Neta_Pro(nodeId);
                    break;
                case "Land_Type_Info":
                    form = new Land_Type_Info(nodeId);
                    break;
                case "TJ_Neta":
                    form = new TJ_Neta(nodeId);
                    break;
                case "Land_Water":
                    form = new Land_Water(nodeId);
                    break;
                case "File_List":
                    form = new OtherFiles(nodeId, type);
                    break;

            }
            return form;
        }

        /// <summary>
        /// 建设用地占地情况表必备材料
        /// </summary>
        /// <returns></returns>
        public List<string> Check()
        {
            List<string> listFiles = new List<string>();

            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                listFiles.Add("请选择要导出项目结点");
                return listFiles;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                listFiles.Add("请选择要导出项目结点");
                return listFiles;
            }
            DataTable dtFiles = null;
            string[] files = null;
            String end = null;
            DataTable dtItem = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());

            // Concatenates the File_No of every configuration row with commas and splits the
            // result into one array. For example, rows "F1" and "F2,F3" give {F1, F2, F3}. With
            // zero rows the array stays null.
            for (int i = 0; i < dtItem.Rows.Count; i++)
            {
                if (i == dtItem.Rows.Count - 1)
                {
                    end += dtItem.Rows[i]["File_No"].ToString();
                }
                else
                {
                    end += dtItem.Rows[i]["File_No"].ToString() + ",";
                }
                files = end.Split(',');
            }

            dtFiles = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), files);
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                string text = "";

                foreach (DataRow dr in dtFiles.Rows)
                {
                    string fileNo = dr["File_No"].ToString();
                    text = SysTableClass.GetFileDictName(fileNo);
                    // A file counts as provided when at least one upload record exists for this
                    // project and file number. Only files with no record are added to the result,
                    // under their dictionary names.
                    DataTable dtLog = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNo);

                    if (dtLog.Rows.Count > 0)
                    {

                    }
                    else
                    {
                        listFiles.Add(text);
                    }
                }
            }

            return listFiles;
        }

        /// <summary>
        /// 报盘附件检查

        /// </summary>
        public List<string> CheckFiles(out int num)
        {

            List<string> listFiles = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                listFiles.Add("请选择要导出项目结点");
                num = 0;
                return listFiles;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                listFiles.Add("请选择要导出项目结点");
                num = 0;
                return listFiles;
            }
            int flag = 0;

            DataTable dtItem = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());

            for (int i = 0; i < dtItem.Rows.Count; i++)
            {

                int nums = 0;

                string text = "";
                string end = dtItem.Rows[i]["File_No"].ToString();

                string[] files = end.Split(',');
                DataTable dtFiles = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), files); //查询相关文件信息

                // Convert.ToInt32 throws if the Num column is DBNull or not numeric.
                flag = System.Convert.ToInt32(dtItem.Rows[i]["Num"]);



                #region 遍历判断某一业务下的具体文件是否有数据
                for (int j = 0; j < files.Length; j++)
                {
                    // Existence is counted with the top node's Tag as the project, while the
                    // missing-name lookup below uses the proId field.
                    int count = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), files[j]);

                    if (count > 0)
                    {
                        nums++;
                    }



                }
                #endregion
                #region 如果没有数据，则提供相关的信息
                if (nums < flag)
                {
                    // If the group is short but GetRequire returns no rows, nothing is reported
                    // for it and the loop moves on to the next group.
                    if (dtFiles != null && dtFiles.Rows.Count > 0)
                    {

                        foreach (DataRow dr in dtFiles.Rows)
                        {
                            string fileNo = dr["File_No"].ToString();
                            text = SysTableClass.GetFileDictName(fileNo);
                            DataTable dtLog = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNo);

                            if (dtLog.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                listFiles.Add(text);
                            }
                        }

                        num = flag;
                        return listFiles;
                    }
                }



                #endregion
            }


            // When every group passes, the list is empty and num holds the last group's Num, or 0
            // if there were no groups.
            num = flag;

            return listFiles;
        }
        /// <summary>
        /// 建设用地占地情况表必填信息
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {
            BuildLandBusiness.LAND_DEVEL.Land_Info blB = new BuildLandBusiness.LAND_DEVEL.Land_Info();

            DataTable dt = null;
            List<string> list = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                list.Add("请选择要导出项目结点");
                return list;
            }
            if (tvButtom.SelectedNode != null && tvButtom.SelectedNode.Name != "rootNode")
            {
                list.Add("请选择要导出项目结点");
                return list;
            }
            dt = blB.GetData(tvTop.SelectedNode.Tag.ToString());
            if (dt.Rows.Count <= 0)
            {
                list.Add("基本信息表必填项未填写完整，请填写完整后再导出数据！");

            }
            return list;
        }

        /// <summary>
        /// 触发树节点点击事件

        /// </summary>
        private void Tv_TopClick()
        {

            // Makes the clicked top node the current project: proId is taken from its Tag and the
            // bottom tree, basic-info form and toolbar states are refreshed. With no selection,
            // only the bottom tree is cleared.
            if (tvTop.SelectedNode != null)
            {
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
                tvButtom.Nodes.Clear();
            }

        }
        /// <summary>
        /// The toolbar and menu states are updated before anything is saved or loaded. Then the
        /// hosted form's pending changes are offered for saving, and finally the form for the new
        /// section is loaded.
        /// </summary>
        private void tvButtom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //设置当前操作权限
            CheckToolsAndMenu(e.Node, 1);

            BaseForm baseForm = null;
            if (plLeft.Controls.Count > 0)
            {
                // The cast assumes every control hosted in plLeft is a BaseForm. A control of any
                // other type would throw InvalidCastException here.
                baseForm = (BaseForm)plLeft.Controls[0];
            }

            if (baseForm != null)
            {
                if (baseForm.IsChangeData)
                {
                    if (baseForm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (MessageBox.Show("信息已经修改,需要保存吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            SaveData();
                        }
                    }
                }

            }
            // Only section nodes that carry a Tag load a form. The form is bound to proId rather
            // than to the node, because a section node's Tag names the form to open, not the
            // project.
            if (e.Node != null && e.Node.Name != "rootNode" && e.Node.Tag != null)
            {
                //载入子窗体
                string style = this.tvButtom.SelectedNode.Tag.ToString();
                // LoadFrm's result is cast before the null check. Forms of any type other than
                // BaseForm would fail the cast, while a null result from an unknown Tag passes
                // through and simply hosts nothing.
                BaseForm form = (BaseForm)LoadFrm(style, proId);
                if (form != null)
                {
                    form.TopLevel = false;
                    form.Show();
                    plLeft.Controls.Add(form);
                }
            }

        }

        //帮助文件在系统路径
        string SysfilePath = BuildLandBusiness.SysParams.strHelpFolder + "\\四川省国土资源金土工程报盘软件-土地开发审批用户使用手册.chm";
        /// <summary>
        /// Project data service shared by tree building, deletion and the bottom-root name lookup.
        /// </summary>
        Pro_Info_Services pro_info = new Pro_Info_Services();

        private void tmHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while opening the help file is reported as a missing file, and the
                // message shows the full path that was tried.
                FileViewer.Open(SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + SysfilePath + "），是否已被删除", "系统提示");
            }
        }

        private void tsmAbout_Click(object sender, EventArgs e)
        {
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
