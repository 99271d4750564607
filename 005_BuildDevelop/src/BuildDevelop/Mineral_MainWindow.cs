/*
 * Runs the main window for one business type, pairing an upper tree of category and project nodes
 * with a lower tree of entries for the selected project, and hosting the matching editor form in
 * the right-hand panel. Building the upper tree selects a project and records its ID in proId, and
 * CreateTreeButtom, InitBuildInfo and CheckToolsAndMenu then rebuild the lower tree, the hosted
 * form and the toolbar for it. Picking a lower entry swaps in a MineralInfo or OtherFiles subform
 * through LoadFrm. Save, cancel and close all act on the single subform in plLeft. Check and
 * export run the same three validations, Check, CheckFiles and CheckInfo, which share a sentinel
 * entry meaning that no project is selected. Window geometry is read from frmState in the
 * constructor and written back on a confirmed close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BuildLandBusiness;
using BuildLandControlLibrary;
using BuildDevelop.Mineral;
using System.Diagnostics;
using System.IO.Compression;
using Valnomex.DataAccess;

namespace BuildDevelop
{
    /// <summary>
    /// 系统主窗体
    /// </summary>
    public partial class Mineral_MainWindow : Form
    {
        /// <summary>
        /// Business type given by the caller; it picks the category rows for the upper tree, the
        /// required-field rules in CheckInfo, and is passed on to import, rename, new-project and
        /// OtherFiles.
        /// </summary>
        private string type = "";//业务类型

        public Mineral_MainWindow(string buessType)
        {
            // Must be set before InitForm, because the tree building in InitForm reads it.
            type = buessType;
            // Runs before LoadfrmState, which writes to spcTop, spcLeft and the form size, all of
            // which the designer code creates.
            InitializeComponent();
            //初始化窗体状态
            LoadfrmState();
            InitForm();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            // CreateTreeTop already rebuilds the lower tree for the project it selected, so the
            // call below repeats that work from the selected node's Tag.
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            {
                // A project node's Tag is its project ID, while a category node's Tag is its
                // category code; for a category node CreateTreeButtom only clears the lower tree.
                this.CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
            }
        }

        #region 变量生成
        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        DictionaryServices dictionaryServices = new DictionaryServices();//字典表Services类的对象
        sys_AnyFileServices sys_any = new sys_AnyFileServices();
        sysCheckServices sys_check = new sysCheckServices();
        SysTableClass sysTableClass = new SysTableClass();
        UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();//建设施工设计方案报批表Services类的对象
        TvTopServices tvTopServices = new TvTopServices();//左边上视图Services类的对象
        FrmState frmState = new FrmState();//窗体状态的Services类对象
        DataTable dvDataTable = new DataTable();//临时变量，保存各个业务类型对应的活动过程
        /// <summary>
        /// Progress window updated by farReport_ReportProgress.
        /// </summary>
        frmProgressBar frmProgress = new frmProgressBar();//进度条窗体
        /// <summary>
        /// Free-standing node that is never added to tvButtom in this class; tree building and
        /// rename only set its Name, ContextMenuStrip and Text.
        /// </summary>
        TreeNode treeRootNodeButtom = new TreeNode();//临时变量保存左边下层树选中的结点
        /// <summary>
        /// While false, FormClosing asks for confirmation; when true every prompt is skipped and
        /// the close goes ahead.
        /// </summary>
        bool checkClose = false;//检查关闭窗体
        //帮助文件的路径
        string SysfilePath = SysParams.strHelpFolder + "\\四川省国土资源金土工程报盘软件-矿产资源储量评审用户使用手册.chm";
        /// <summary>
        /// ID of the project the lower tree and subforms refer to; set by both CreateTreeTop
        /// overloads and Tv_TopClick, read by Check and CheckFiles for upload lookups and passed to
        /// LoadFrm. A rebuild that finds no project rows leaves its old value in place.
        /// </summary>
        string proId;//项目ID
        /// <summary>
        /// 项目ID
        /// </summary>
        public string proDataId;//项目ID
        /// <summary>
        /// Project data access used for the project lists, project names and deletion.
        /// </summary>
        Pro_Info_Services pro_info = new Pro_Info_Services();//项目信息
        #endregion

        #region 初始化主窗体 状态和位置
        /// <summary>
        /// 初始化主窗体状态
        /// </summary>
        private void LoadfrmState()
        {
            // Stored state arrives as Key/Value rows; rows with an empty Value are skipped, so the
            // designer defaults stay for those settings.
            DataTable dTableState = new DataTable();
            dTableState = frmState.LoadFrmState();

            int x = 0;
            int y = 0;
            for (int i = 0; i < dTableState.Rows.Count; i++)
            {
                if (dTableState.Rows[i]["Value"].ToString() != "")
                {
                    switch (dTableState.Rows[i]["Key"].ToString())
                    {
                        // Uses the same code as InsertfrmState: "0" minimized, "1" normal, and any
                        // other non-empty value, such as "2", maximized.
                        case "窗体状态"://窗体的状态为最小化0,正常1,默认最大化
                            if (dTableState.Rows[i]["Value"].ToString() == "0")
                            {
                                WindowState = FormWindowState.Minimized;
                            }
                            else if (dTableState.Rows[i]["Value"].ToString() == "1")
                            {
                                WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                WindowState = FormWindowState.Maximized;
                            }
                            break;
                        case "窗体在屏幕中的Y坐标":
                            // int.Parse throws on text that is not a whole number, and nothing
                            // here catches it, so the exception passes out of the constructor.
                            y = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                        case "窗体在屏幕中的X坐标":
                            x = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的宽度":
                            this.Width = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                        case "窗体的高度":
                            this.Height = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏横向位置":
                            // Overrides the designer's splitter distances of 215 and 262 with the
                            // saved ones.
                            spcTop.SplitterDistance = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏纵向位置":
                            spcLeft.SplitterDistance = int.Parse(dTableState.Rows[i]["Value"].ToString());
                            break;
                    }

                }

            }
            // Set after the loop so both coordinates are known; a missing key leaves that
            // coordinate at 0. The designer sets StartPosition to Manual, so this location is used
            // as given.
            this.Location = new Point(x, y);
        }
        #endregion

        #region 关闭主窗体
        /// <summary>
        /// 关闭主窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once checkClose is true nothing below runs and the close is not cancelled.
            if (!this.checkClose)
            {
                if (MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    // Geometry is saved before the unsaved-data prompt, so it is stored whatever
                    // the user answers there.
                    InsertfrmState();//保存当前窗体状态
                    BaseForm subForm = GetForm();
                    if (subForm != null && subForm.IsChangeData)
                    {
                        // The OtherFiles subform never gets this prompt; the name check trims and
                        // upper-cases first, so differences in case do not matter.
                        if (subForm.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存.", "系统提示", MessageBoxButtons.YesNo))
                            {
                                // The result of SaveData is not checked, so the window closes even
                                // if saving fails.
                                subForm.SaveData();
                            }
                            else
                            {
                                // Answering No keeps e.Cancel false, so the window closes and the
                                // edits are dropped.
                                e.Cancel = false;
                            }
                        }
                    }
                    // A copy.txt in the startup folder is removed on every confirmed close.
                    string tmp = System.Windows.Forms.Application.StartupPath + "\\copy.txt";
                    FileInfo fif = new FileInfo(tmp);
                    if (fif.Exists) //判断文件是否存在
                    {
                        fif.Delete(); //删除这个文件
                    }
                }
                else
                {
                    // Answering No to the exit question keeps the window open.
                    e.Cancel = true;
                }

            }
        }

        #endregion

        #region 得到当前子窗体
        /// <summary>
        /// 得到当前子窗体，没有则返回null.
        /// </summary>
        /// <returns>子窗体</returns>
        private BaseForm GetForm()
        {
            // Only the first control in plLeft is looked at: it is returned cast to BaseForm, or
            // as null if it is some other type. Every load path clears the panel before adding a
            // subform, so that first control is the current subform; an empty panel gives null.
            foreach (Control control in plLeft.Controls)
            {
                return control as BaseForm;
            }
            return null;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存当前数据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// 保存数据方法
        /// </summary>
        private void SaveData()
        {
            // Errors thrown by CheckData or SaveData are caught here and shown with their message
            // rather than ending the click handler.
            try
            {
                BaseForm subForm = this.GetForm();
                if (subForm != null)
                {
                    string msg = "";
                    // The subform validates itself first; on failure its message is shown and
                    // SaveData is not called.
                    if (!subForm.CheckData(out msg))
                    {
                        MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }

                    // A false result shows nothing; the success box appears only when SaveData
                    // returns true.
                    bool flag = subForm.SaveData();
                    if (flag)
                    {
                        MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 检查工具栏和菜单
        /// <summary>
        /// 检查工具栏和菜单
        /// </summary>
        /// <param name="treeNode">选中结点</param>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            // Null nodes, the placeholder nodes and the lower tree's root leave the toolbar as it
            // is. Category nodes ("nodeRoot") are not excluded, so they go to the default branch.
            // The two branches enable the same items except tmDataExport, which is enabled only
            // for project nodes.
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")
                {
                    switch (treeNode.Name)
                    {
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
        #endregion

        #region 检查材料
        private void tbCheck_Click(object sender, EventArgs e)
        {
            CheckData();
        }

        private void CheckData()
        {
            // A selection in either tree passes this test; the three checks below then require a
            // project node in the upper tree themselves.
            if (tvTop.SelectedNode != null || tvButtom.SelectedNode != null)
            {
                int num = 0;
                // All three checks run before any result is looked at, even though only one list
                // is reported.
                List<string> requitnameList = Check();//判断备件材料是否有缺失，如果有就返回缺失备件材料的名字
                List<string> filesList = CheckFiles(out num);//检查附件材料信息
                List<string> requireInfoList = CheckInfo();
                // Reports go in a fixed order: empty required fields, then missing required
                // materials, then short attachment groups, and only the first non-empty list is
                // shown. Any list holding the sentinel entry gives the select-a-project error
                // instead. For example ["A","B"] gives "A，B，是必填项,不能为空！", with a trailing
                // separator.
                if (requireInfoList.Count > 0)
                {
                    string requirestr = "";
                    for (int i = 0; i < requireInfoList.Count; i++)
                    {
                        if (requireInfoList[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                        requirestr += requireInfoList[i] + "，";
                    }
                    MessageBox.Show(requirestr + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
                else if (requitnameList.Count > 0)
                {
                    string requirestr = "";
                    for (int i = 0; i < requitnameList.Count; i++)
                    {
                        if (requitnameList[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                        // Each name goes inside 《》 and is joined with no separator, e.g. ["X","Y"]
                        // gives "《X》《Y》".
                        requirestr = requirestr + "《" + requitnameList[i] + "》";
                    }
                    MessageBox.Show("该业务的必备材料" + requirestr + "未上传", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
                else if (filesList.Count > 0)
                {
                    string requirestr = "";
                    for (int i = 0; i < filesList.Count; i++)
                    {
                        if (filesList[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                        requirestr = requirestr + "《" + filesList[i] + "》";
                    }
                    // num is the minimum count of the attachment group that CheckFiles found
                    // short.
                    MessageBox.Show("该业务的必备材料" + requirestr + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("检查通过！", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择要检查的项目!", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }

        }
        #endregion

        /// <summary>
        /// 生成基本信息
        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // The loop above disposes each hosted subform, and disposing a control takes it out of
            // its parent, so the loop ends; Clear then empties the collection.
            plLeft.Controls.Clear();
            string selectedId = "";
            if (tvTop.SelectedNode != null)
            {
                selectedId = tvTop.SelectedNode.Tag.ToString();
            }
            // With no selection the ID is an empty string. A MineralInfo form is hosted only when
            // GetData returns at least one row and the selected upper node is a project node, not
            // a category node.
            DataTable dtBuild = blProjBuild.GetData(selectedId);
            if (dtBuild.Rows.Count >= 1)
            {
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        MineralInfo mineralInfo = new MineralInfo(tvTop.SelectedNode.Tag.ToString());
                        // A Form must have TopLevel false before it can be placed inside another
                        // control such as plLeft.
                        mineralInfo.TopLevel = false;
                        mineralInfo.Show();
                        plLeft.Controls.Add(mineralInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the upper tree: two unnamed placeholder nodes, which the click handler and
        /// CheckToolsAndMenu ignore, followed by one "nodeRoot" category node per dictionary row
        /// with that category's projects as "nodeProject" children. The last project of every
        /// category is selected in turn, so the last category with projects decides the selection.
        /// Afterwards the lower tree is built from proId, then the hosted form, then the toolbar,
        /// in that order.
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

            // Each row gives one category node: NA_CHILD_NAME is its text and ID_CHILD_CODE its
            // Tag, and that code is used to list its projects.
            DataTable dTableChild = dictionaryServices.GetDataByType(type);//查询业务类型


            foreach (DataRow drChild in dTableChild.Rows)
            {
                string parentTag = null;
                DataTable dTableTv = tvTopServices.GetData(type);
                TreeNode rootNode = new TreeNode(drChild["NA_CHILD_NAME"].ToString());
                parentTag = drChild["ID_CHILD_CODE"].ToString();
                rootNode.Name = "nodeRoot";
                rootNode.Tag = parentTag;

                // The category menu has one button wired to tbNew_Click, which still needs tvTop
                // focused and a category node selected.
                ContextMenuStrip newConMenu = new ContextMenuStrip();
                ToolStripButton newAdd = new ToolStripButton("新增项目");
                newAdd.Width = 60;
                newAdd.Click += new EventHandler(tbNew_Click);
                newConMenu.Items.Add(newAdd);
                rootNode.ContextMenuStrip = newConMenu;
                tvTop.Nodes.Add(rootNode);

                /*右侧返回该业务下所有项目列表信息，可查看*/
                DataTable dt = pro_info.GetData(parentTag);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Each project node gets its own menu with delete and rename buttons, wired to
                    // the same handlers as the toolbar.
                    ContextMenuStrip tmpConMenu = new ContextMenuStrip();
                    ToolStripButton tmpSubMenuBtn = new ToolStripButton();
                    TreeNode tmpNode = new TreeNode(dt.Rows[j]["Pro_Name"].ToString());
                    tmpNode.Name = "nodeProject";
                    tmpNode.Tag = dt.Rows[j]["ID"].ToString();
                    tmpSubMenuBtn = new ToolStripButton("删除项目");
                    tmpSubMenuBtn.Width = 60;
                    tmpSubMenuBtn.Click += new EventHandler(tbDel_Click);
                    tmpConMenu.Items.Add(tmpSubMenuBtn);
                    tmpSubMenuBtn = new ToolStripButton("重命名");
                    tmpSubMenuBtn.Width = 60;
                    tmpSubMenuBtn.Click += new EventHandler(tbEditName_Click);
                    tmpConMenu.Items.Add(tmpSubMenuBtn);
                    tmpNode.ContextMenuStrip = tmpConMenu;
                    rootNode.Nodes.Add(tmpNode);

                    // This runs for each category, so a later category with projects takes over
                    // the selection and proId. If no category has projects, nothing is selected
                    // and proId keeps its previous value.
                    if (j == dt.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = tmpNode;
                        treeRootNodeButtom.ContextMenuStrip = null;
                        treeRootNodeButtom.Name = "tvButtonRoot";
                        proId = tmpNode.Tag.ToString();
                    }

                }
            }
            /*左侧下面Tree生成*/
            CreateTreeButtom(proId);
            /*生成基本信息*/
            InitBuildInfo();
            /*检查菜单和工具栏*/
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }
        /// <summary>
        /// Builds the lower tree only when the upper selection is a project node; otherwise it just
        /// clears it. The layout is two placeholders and then a "rootNode" titled with the project
        /// name, holding the two entries whose Tags LoadFrm switches on. A projId of "0" or ""
        /// leaves the tree empty.
        /// </summary>
        public void CreateTreeButtom(string projId)
        {
            tvButtom.Nodes.Clear();
            if (tvTop.SelectedNode != null)
            {
                if (!tvTop.SelectedNode.Name.Equals("nodeRoot"))
                {
                    tvButtom.Nodes.Clear();
                    /*建立业务树根结点*/
                    string projName = string.Empty;
                    /*建立业务树根结点*/
                    if (projId != "0" && projId.Length > 0)
                    {
                        // If no row matches, the root node is added with an empty title.
                        DataTable dtProName = pro_info.GetDataByPro_Id(projId);
                        if (dtProName.Rows.Count > 0)
                        {
                            projName = dtProName.Rows[0]["Pro_Name"].ToString();
                        }

                        TreeNode topVNode1 = new TreeNode();
                        topVNode1.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(topVNode1);
                        TreeNode topVNode = new TreeNode();
                        topVNode.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(topVNode);
                        TreeNode rootNode = new TreeNode(projName);
                        // The root's Name "rootNode" is the only lower selection that Check,
                        // CheckFiles and CheckInfo accept, and tvButtom_AfterSelect never loads a
                        // form for it.
                        rootNode.Tag = "0";
                        rootNode.Name = "rootNode";
                        tvButtom.Nodes.Add(rootNode);
                        rootNode.Expand();
                        // The Tags "MineralInfo" and "OtherFiles" must match the case labels in
                        // LoadFrm; if one is renamed the other must change too, or selecting the
                        // entry loads nothing.
                        TreeNode buidInfoNode = new TreeNode("矿产资源储量备案申报表");
                        buidInfoNode.Tag = "MineralInfo";
                        rootNode.Nodes.Add(buidInfoNode);
                        TreeNode otherfile = new TreeNode("其他报件材料");
                        otherfile.Tag = "OtherFiles";
                        rootNode.Nodes.Add(otherfile);
                    }
                    tvButtom.ExpandAll();
                    // If a lower node is still selected, the method runs again with that node's
                    // Tag as the ID; the root's Tag "0" makes that pass leave the tree empty.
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
        /// Same build as CreateTreeTop(type), except for how the selection is chosen: with a
        /// non-null prjoId the project whose ID equals the trimmed prjoId is selected, and with
        /// null the last project wins as before. tbNew_Click uses it to select a newly created
        /// project.
        /// </summary>
        public void CreateTreeTop(string type, string prjoId)
        {
            tvTop.Nodes.Clear();

            TreeNode tnVirNo1 = new TreeNode();
            tnVirNo1.Name = "tnVirNo1";
            TreeNode tnVirNo2 = new TreeNode();
            tnVirNo2.Name = "tnVirNo2";
            tvTop.Nodes.Add(tnVirNo1);
            tvTop.Nodes.Add(tnVirNo2);

            DataTable dTableChild = dictionaryServices.GetDataByType(type);//查询业务类型


            foreach (DataRow drChild in dTableChild.Rows)
            {
                string parentTag = null;
                DataTable dTableTv = tvTopServices.GetData(type);
                TreeNode rootNode = new TreeNode(drChild["NA_CHILD_NAME"].ToString());
                parentTag = drChild["ID_CHILD_CODE"].ToString();
                rootNode.Name = "nodeRoot";
                rootNode.Tag = parentTag;

                ContextMenuStrip newConMenu = new ContextMenuStrip();
                ToolStripButton newAdd = new ToolStripButton("新增项目");
                newAdd.Width = 60;
                newAdd.Click += new EventHandler(tbNew_Click);
                newConMenu.Items.Add(newAdd);
                rootNode.ContextMenuStrip = newConMenu;
                tvTop.Nodes.Add(rootNode);

                /*右侧返回该业务下所有项目列表信息，可查看*/
                DataTable dt = pro_info.GetData(parentTag);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    ContextMenuStrip tmpConMenu = new ContextMenuStrip();
                    ToolStripButton tmpSubMenuBtn = new ToolStripButton();
                    TreeNode tmpNode = new TreeNode(dt.Rows[j]["Pro_Name"].ToString());
                    tmpNode.Name = "nodeProject";
                    tmpNode.Tag = dt.Rows[j]["ID"].ToString();
                    tmpSubMenuBtn = new ToolStripButton("删除项目");
                    tmpSubMenuBtn.Width = 60;
                    tmpSubMenuBtn.Click += new EventHandler(tbDel_Click);
                    tmpConMenu.Items.Add(tmpSubMenuBtn);
                    tmpSubMenuBtn = new ToolStripButton("重命名");
                    tmpSubMenuBtn.Width = 60;
                    tmpSubMenuBtn.Click += new EventHandler(tbEditName_Click);
                    tmpConMenu.Items.Add(tmpSubMenuBtn);
                    tmpNode.ContextMenuStrip = tmpConMenu;
                    rootNode.Nodes.Add(tmpNode);

                    // If prjoId matches no row, this loop selects nothing and proId keeps its
                    // previous value.
                    if (prjoId != null)
                    {
                        if (dt.Rows[j]["ID"].ToString() == prjoId.Trim())
                        {
                            tvTop.SelectedNode = tmpNode;
                            proId = prjoId;
                        }
                    }
                    else
                    {
                        if (j == dt.Rows.Count - 1)
                        {
                            tvTop.SelectedNode = tmpNode;
                            treeRootNodeButtom.ContextMenuStrip = null;
                            treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = tmpNode.Tag.ToString();
                        }
                    }

                }
            }
            /*左侧下面Tree生成*/
            CreateTreeButtom(proId);
            /*生成基本信息*/
            InitBuildInfo();
            /*检查菜单和工具栏*/
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }
        /// <summary>
        /// 业务活动过程右键菜单生成
        /// </summary>
        /// <param name="title">菜单标签</param>
        /// <param name="action">响应方法</param>
        /// <returns>菜单</returns>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            // Action codes map to handlers: 1 new, 2 delete, 3 rename, 4 import, 5 export; any
            // other code gives a button with no Click handler.
            ToolStripButton tmpSubMenuBtn = new ToolStripButton(title);
            tmpSubMenuBtn.Width = 100;
            switch (action)
            {
                case 1:
                    tmpSubMenuBtn.Click += new EventHandler(tbNew_Click);
                    break;
                case 2:
                    tmpSubMenuBtn.Click += new EventHandler(tbDel_Click);
                    break;
                case 3:
                    tmpSubMenuBtn.Click += new EventHandler(tbEditName_Click);
                    break;
                case 4:
                    tmpSubMenuBtn.Click += new EventHandler(tbDataImport_Click);
                    break;
                case 5:
                    tmpSubMenuBtn.Click += new EventHandler(tbDataExport_Click);
                    break;
            }
            return tmpSubMenuBtn;
        }

        private void tbCancel_Click(object sender, EventArgs e)
        {
            // Calls InitForm on the hosted subform to drop unsaved edits; does nothing when the
            // panel is empty.
            InitSubForm();
        }

        private void InitSubForm()
        {
            BaseForm subForm = GetForm();
            if (subForm != null) subForm.InitForm();
        }

        private void tbExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the toolbar and menu exits go through the same
            // confirmation and state saving.
            Close();
        }
        #region 重命名
        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEditName_Click(object sender, EventArgs e)
        {
            // Works only on the tree that has focus; in the upper tree category nodes cannot be
            // renamed. LabelEdit is switched on just before editing starts, and
            // tvTop_AfterLabelEdit decides whether it stays on.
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
        #endregion

        #region tvTop单击

        private void tvTop_MouseDown(object sender, MouseEventArgs e)
        {
            // During MouseDown the tree still holds its previous selection, so this asks about the
            // subform of the node being left, not the one clicked.
            TreeNode selectNode = tvTop.SelectedNode;
            if (selectNode != null)
            {
                BaseForm subForm = GetForm();
                if (subForm != null && subForm.IsChangeData)
                {
                    if (subForm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                        {
                            SaveData();
                        }
                    }
                }
            }
            // GetNodeAt hit-tests the click; empty space and the placeholder nodes do nothing
            // more. Otherwise the clicked node is selected explicitly and the lower tree is built
            // here, then again inside Tv_TopClick, together with proId, the subform and the
            // toolbar.
            TreeNode node = tvTop.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
                {
                    tvTop.SelectedNode = node;
                    CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                    Tv_TopClick();
                }

            }
        }
        #endregion

        #region tvButtom单击
        private void tvButtom_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode selectNode = tvButtom.SelectedNode;
            if (selectNode != null)
            {
                BaseForm subForm = GetForm();
                if (subForm != null && subForm.IsChangeData)
                {
                    if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?", "系统提示", MessageBoxButtons.YesNo))
                    {
                        SaveData();
                    }
                }
            }
            TreeNode node = tvButtom.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (node.Name != "tnVirNo1" && node.Name != "tnVirNo2")
                {
                    tvButtom.SelectedNode = node;
                }
            }
            tvTop.SelectedNode = null;
        }
        #endregion

        #region 数据导出
        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDataExport_Click(object sender, EventArgs e)
        {
            // Same three checks and report order as CheckData, but without the first selection
            // test; the sentinel entry in any list stands for a missing project selection.
            int num = 0;
            List<string> reportList = Check();//判断备件材料是否有缺失，如果有就返回缺失备件材料的名字
            List<string> filesList = CheckFiles(out num);//检查附件材料信息
            List<string> requireInfoList = CheckInfo();
            if (requireInfoList.Count > 0)
            {
                string requirestr = "";
                for (int i = 0; i < requireInfoList.Count; i++)
                {
                    if (requireInfoList[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    requirestr += requireInfoList[i] + "，";
                }
                MessageBox.Show(requirestr + "是必填项,不能为空！", "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
            }
            else if (reportList.Count > 0)
            {
                string requirestr = "";
                for (int i = 0; i < reportList.Count; i++)
                {
                    if (reportList[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    requirestr = requirestr + "《" + reportList[i] + "》";
                }
                MessageBox.Show("该业务的必备材料" + requirestr + "未上传", "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
            }
            else if (filesList.Count > 0)
            {
                string requirestr = "";
                for (int i = 0; i < filesList.Count; i++)
                {
                    if (filesList[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    requirestr = requirestr + "《" + filesList[i] + "》";
                }
                MessageBox.Show("该业务的必备材料" + requirestr + "必须上传其中" + num + "条附件", "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
            }
            else
            {
                // Reached only when all three lists are empty, which requires a project node in
                // the upper tree, so Parent is the category node and its Tag is the category code.
                ExportMDB exportMdb = new ExportMDB(tvTop.SelectedNode.Tag.ToString(), tvTop.SelectedNode.Parent.Tag.ToString());
                exportMdb.ShowDialog();
            }

        }
        #endregion

        #region 数据导入
        private void tbDataImport_Click(object sender, EventArgs e)
        {
            // The dialog receives this window and the business type; after it closes, InitForm
            // rebuilds both trees whatever happened in the dialog.
            ImportMDB importMdb = new ImportMDB(this, type);
            importMdb.ShowDialog();
            InitForm();

        }
        #endregion

        private void farReport_ReportProgress(int value, int max, string title)
        {
            // Max is set before Progress, so the value is applied against the new maximum.
            frmProgress.Max = max;
            frmProgress.Title = title;
            frmProgress.Progress = value;
        }

        #region 重命名后TreeView中当前选定结点中的数据随之也将发生变化
        /// <summary>
        /// 重命名后TreeView中当前选定结点中的数据随之也将发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the user leaves the edit without a new value; the edit ends and
            // label editing is turned off again.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                this.tvTop.LabelEdit = false;
                return;
            }
            if (DialogResult.Yes == MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", MessageBoxButtons.YesNo))
            {
                // The name must first pass Function.CheckStr; Rename is then keyed by the node's
                // Tag (project ID) and the business type, and a false result is reported as a name
                // clash.
                if (Function.CheckStr(e.Label))
                {
                    UT_Land_Devel_TableClass project = new UT_Land_Devel_TableClass();
                    if (project.Rename(e.Node.Tag.ToString(), e.Label, type))
                    {
                        // On success the hosted form and the lower tree are rebuilt so that they
                        // show the new name.
                        this.tvTop.LabelEdit = false;
                        InitBuildInfo();
                        this.treeRootNodeButtom.Text = e.Label;
                        this.tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                        this.CreateTreeButtom(e.Node.Tag.ToString());
                        return;
                    }
                    else
                    {
                        MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        // CancelEdit restores the old label; LabelEdit stays on so the user can
                        // start another rename.
                        e.CancelEdit = true;
                        this.tvTop.LabelEdit = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("不能包含非法字符！", "系统提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    e.CancelEdit = true;
                    this.tvTop.LabelEdit = true;
                    return;
                }
            }
            else
            {
                e.CancelEdit = true;
                this.tvTop.LabelEdit = false;
                return;
            }


        }
        #endregion

        #region 编辑行政区字典
        /// <summary>
        /// 编辑行政区字典
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmEditDictionary_Click(object sender, EventArgs e)
        {
            SysTableClass sys_Table = new SysTableClass();
            DataTable dt = sys_Table.Get_sysCtn_Paramter();
            // Falls back to "0" when no parameter row exists; int.Parse throws if Ctn_Code is not
            // a whole number.
            string Ctn = "0";
            if (dt.Rows.Count > 0)
            {
                Ctn = dt.Rows[0]["Ctn_Code"].ToString();
            }
            SelectCity selectCity = new SelectCity(this, 4, int.Parse(Ctn), 0);
            selectCity.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            selectCity.Dispose();
        }
        #endregion

        #region
        /// <summary>
        /// 退出时保存窗体状态
        /// </summary>
        private void InsertfrmState()
        {
            // Writes the same 0/1/2 code that LoadfrmState reads back; for a maximized window the
            // saved bounds are the maximized ones.
            int FormState = 0;
            switch (WindowState)
            {
                case FormWindowState.Maximized:
                    FormState = 2;
                    break;
                case FormWindowState.Minimized:
                    FormState = 0;
                    break;
                case FormWindowState.Normal:
                    FormState = 1;
                    break;
            }
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            frmState.InsertFrmState(FormState, bounds.X, bounds.Y, bounds.Width, bounds.Height, spcTop.SplitterDistance, spcLeft.SplitterDistance);
        }
        #endregion


        /// <summary>
        /// 工具栏树上新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNew_Click(object sender, EventArgs e)
        {
            // Runs only when tvTop has focus and a category node is selected; otherwise the user
            // is asked to pick a business type. After the dialog closes, the tree is rebuilt with
            // dialogProj.pro_ID, so the new project becomes selected, or the last project if
            // pro_ID is null.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")
            {
                DialogProject dialogProj = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                dialogProj.ShowDialog();
                CreateTreeTop(type, dialogProj.pro_ID);
            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }

        }

        private void tbDel_Click(object sender, EventArgs e)
        {
            // Deletes only project nodes from the focused upper tree, after a confirmation. Hosted
            // subforms are disposed first, then DeleteAllData runs for the project ID and the
            // upper tree is rebuilt; a Tag of "0" skips the deletion and the rebuild.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name != "nodeRoot")
            {
                if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                    plLeft.Controls.Clear();
                    if (tvTop.SelectedNode.Tag.ToString() != "0")
                    {
                        pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());
                        CreateTreeTop(type);
                        // When the rebuild selects no project, CreateTreeButtom sees no upper
                        // selection and only clears the lower tree, whatever value it is given.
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

        #region 打开子窗体
        /// <summary>
        /// Disposes the current subform and returns a new one for the style key taken from a lower
        /// node's Tag; an unknown key returns null and leaves the panel empty. The caller sets
        /// TopLevel and adds the form to plLeft.
        /// </summary>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();
            Form frm = null;
            switch (style)
            {
                case "MineralInfo":
                    frm = new MineralInfo(nodeId);
                    break;
                case "OtherFiles":
                    frm = new OtherFiles(nodeId, type);
                    break;
            }
            return frm;
        }
        #endregion

        #region 检查工具栏
        /// <summary>
        /// 表的工具栏点击检查是否生成表格数据
        /// </summary>
        public List<string> Check()
        {
            // Returns the sentinel entry when the upper selection is not a project, or when a
            // lower node other than the root is selected; CheckData and the export handler read
            // that entry as a missing selection.
            List<string> list = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                list.Add("请选择要导出项目结点");
                return list;
            }

            if (tvButtom.SelectedNode != null)
            {
                if (tvButtom.SelectedNode.Name != "rootNode")
                {
                    list.Add("请选择要导出项目结点");
                    return list;
                }
            }

            DataTable dt = null;
            string[] requireNo = null; //所需材料条目数组
            string files_No = null; //所需材料条目编号
            // The rows for the project's category code give the required material numbers, each
            // row holding one number or a comma-separated list.
            DataTable dtList = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());//根据业务类型查找所需材料条目

            // Joins every row's File_No with commas and splits the result, e.g. rows "01" and
            // "02,03" give "01,02,03" and then ["01","02","03"]. The split runs on every pass, but
            // only the last result is used; with no rows requireNo stays null.
            for (int i = 0; i < dtList.Rows.Count; i++)
            {
                if (i == dtList.Rows.Count - 1)
                {
                    files_No = files_No + dtList.Rows[i]["File_No"].ToString();
                }
                else
                {
                    files_No = files_No + dtList.Rows[i]["File_No"].ToString() + ",";
                }
                requireNo = files_No.Split(',');
            }
            dt = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), requireNo);//根据业务类型匹配出所需材料条目名称
            if (dt != null && dt.Rows.Count > 0)
            {
                string reportNames = "";
                foreach (DataRow file in dt.Rows)
                {
                    string file_No = file["File_No"].ToString();//所需材料条目编号
                    reportNames = SysTableClass.GetFileDictName(file_No);//材料条目名字
                    // A material is counted as uploaded when at least one file row exists for
                    // proId and its number; otherwise its dictionary name goes into the result.
                    DataTable fileList = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, file_No);//根据传来的项目ID和所需材料名字来判断文件是否已上传
                    if (!(fileList.Rows.Count > 0))//判断文件是否已上传，没上传则把名字返回
                    {
                        list.Add(reportNames);
                    }
                }

            }

            return list;
        }
        /// <summary>
        /// 检查附件材料的上传情况
        /// </summary>
        /// <param name="num">所需材料要求条目数</param>
        /// <returns>返回未上传材料名字，如果都上传则返回空值</returns>
        public List<string> CheckFiles(out int num)
        {
            // Uses the same sentinel rules as Check. Each required row is a group whose File_No
            // lists the files that may be uploaded and whose Num is the least number of them
            // needed; num returns that minimum for the caller's message.
            List<string> list = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                list.Add("请选择要导出项目结点");
                num = 0;
                return list;
            }
            if (tvButtom.SelectedNode != null)
            {
                if (tvButtom.SelectedNode.Name != "rootNode")
                {
                    list.Add("请选择要导出项目结点");
                    num = 0;
                    return list;
                }
            }
            int Num = 0;//记录所需材料至少内传的条目的要求数
            DataTable dtFiles = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());//根据业务类型查找所需材料条目,返回的是一个材料类别，一个材料条目数
            for (int i = 0; i < dtFiles.Rows.Count; i++)//遍历所需材料类别
            {
                int j = 0; //记录所需材料类别中已上传的附件
                string file_No = dtFiles.Rows[i]["File_No"].ToString();//所需材料类别中的附件编号
                string[] requireFileNo = file_No.Split(',');//所需材料类别中可上传的附件
                DataTable dt = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), requireFileNo);//根据返回所需材料的名字
                Num = Convert.ToInt32(dtFiles.Rows[i]["Num"]);
                for (int k = 0; k < requireFileNo.Length; k++)
                {
                    // Counts how many of the group's file numbers have uploads for the selected
                    // project, using the node's Tag rather than proId.
                    int result = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), requireFileNo[k]);
                    if (result > 0)
                    {
                        j++;
                    }
                }
                // The first short group ends the method: its names without uploads are returned
                // with num set to its Num. For example File_No "05,06,07", Num 2 and only 05
                // uploaded gives j = 1, so the names for 06 and 07 come back with num 2. If every
                // group passes, num is the last group's Num and the list is empty.
                if (j < Num)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string reportNames = "";
                        foreach (DataRow file in dt.Rows)
                        {
                            string file_Nos = file["File_No"].ToString();
                            reportNames = SysTableClass.GetFileDictName(file_Nos);
                            DataTable fileList = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, file_Nos);
                            if (!(fileList.Rows.Count > 0))//判断文件是否已上传，没上传则把名字返回
                            {
                                list.Add(reportNames);
                            }
                        }
                        num = Num;
                        return list;
                    }
                }
            }
            num = Num;
            return list;
        }
        /// <summary>
        /// 检查业务、项目、报告中必填部分是否添加
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {
            // The rule rows are loaded before the selection test, which then returns the same
            // sentinel entry as Check.
            DataTable dt = sys_check.GetDataByType(type);
            List<string> listTabs = new List<string>();
            List<string> listFields = new List<string>();
            List<string> list = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                list.Add("请选择要导出项目结点");
                return list;
            }

            if (tvButtom.SelectedNode != null)
            {
                if (tvButtom.SelectedNode.Name != "rootNode")
                {
                    list.Add("请选择要导出项目结点");
                    return list;
                }
            }

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {

                    // A table name is added only when it differs from the last one added, so
                    // repeated names are merged only when their rows are next to each other.
                    if (listTabs.Count == 0)
                    {
                        listTabs.Add(dr["Table_Name"].ToString());

                    }
                    else if (dr["Table_Name"].ToString() != listTabs[listTabs.Count - 1])
                    {
                        listTabs.Add(dr["Table_Name"].ToString());
                    }
                }
            }
            for (int i = 0; i < listTabs.Count; i++)
            {
                DataTable dtFileds = sys_check.GetDataByTabName(listTabs[i]);
                if (dtFileds.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtFileds.Rows)
                    {
                        string fieldName = dr["Field_Name"].ToString();
                        // Reads the field's value for the selected project; an empty or whitespace
                        // value adds the rule's remark to the result, while a missing row adds
                        // nothing.
                        DataTable infoDt = sys_check.GetCheck(fieldName, listTabs[i], tvTop.SelectedNode.Tag.ToString());
                        if (infoDt.Rows.Count > 0)
                        {
                            if (string.IsNullOrEmpty(infoDt.Rows[0][fieldName].ToString().Trim()))
                            {
                                list.Add(dr["remark"].ToString());
                            }

                        }
                    }
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// Brings everything in line with the upper selection: proId becomes the node's Tag, which
        /// is a category code for category nodes; then the lower tree, the hosted form and the
        /// toolbar are rebuilt.
        /// </summary>
        private void Tv_TopClick()
        {
            if (tvTop.SelectedNode != null)
            {
                treeRootNodeButtom.Name = "tvButtonRoot";
                treeRootNodeButtom.ContextMenuStrip = null;
                proId = tvTop.SelectedNode.Tag.ToString();
                this.CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                this.tvButtom.ExpandAll();
                InitBuildInfo();
                CheckToolsAndMenu(tvTop.SelectedNode, 1);
            }
            else
            {
                this.tvButtom.Nodes.Clear();
            }
        }

        private void tvButtom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The toolbar is updated for the new lower node before the old subform's unsaved data
            // is handled.
            CheckToolsAndMenu(e.Node, 1);
            BaseForm subForm = null;
            if (plLeft.Controls.Count > 0)
            {
                // The current subform is read straight from the panel, the same one GetForm would
                // return.
                subForm = (BaseForm)plLeft.Controls[0];
            }
            if (subForm != null)
            {
                if (subForm.IsChangeData)
                {
                    if (subForm.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (subForm.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (MessageBox.Show("信息已经修改,需要保存吗！", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                SaveData();
                            }
                        }
                    }

                }
            }
            // Placeholder nodes have no Tag and the root loads nothing; other entries pass their
            // Tag as the style key and proId as the project to LoadFrm.
            if (e.Node != null)
            {
                if (e.Node.Name != "rootNode")
                {
                    if (e.Node.Tag != null)
                    {
                        string style = tvButtom.SelectedNode.Tag.ToString();
                        BaseForm mSubForm = (BaseForm)LoadFrm(style, proId);
                        if (mSubForm != null)
                        {
                            mSubForm.TopLevel = false;
                            mSubForm.Show();
                            this.plLeft.Controls.Add(mSubForm);
                        }
                    }
                }
            }
        }

        private void tmHelp_Click(object sender, EventArgs e)
        {

            try
            {
                // Any error while opening the help file is caught and shown as a missing-file
                // message with the path.
                FileViewer.Open(SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + SysfilePath + "），是否已被删除", "系统提示");
                return;
            }

            return;
        }

        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // About and update-log windows are shown modally and hold no state of this window.
            About mineral_About = new About();
            mineral_About.ShowDialog();
        }

        private void tsUpdate_Click(object sender, EventArgs e)
        {
            UpdateJournal mineral_Update = new UpdateJournal();
            mineral_Update.ShowDialog();
        }
    }
}
