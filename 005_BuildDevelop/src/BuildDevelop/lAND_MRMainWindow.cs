/*
 * Runs the main window. The top-left tree lists business categories and their projects, the
 * bottom-left tree lists the data sections of the chosen project, and the right panel plLeft hosts
 * one BaseForm sub-form at a time. Clicking a project in the top tree sets proId, rebuilds the
 * bottom tree and shows the basic-info form. Selecting a bottom node makes LoadFrm map that node's
 * Tag string to a sub-form. Toolbar and menu handlers either act on the hosted form through
 * GetForm (save, cancel) or on the selected project (check, export after a chain of validations,
 * import, rename, delete). Window size, position and splitter positions are restored from frmState
 * in the constructor and written back when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using BuildLandBusiness;

namespace BuildDevelop
{

    public partial class lAND_MRMainWindow : Form
    {

        /// <summary>
        /// Points at the most recently constructed main window; it is assigned as the last step of
        /// the constructor, so it stays null until the trees and panels are fully built.
        /// </summary>
        public static lAND_MRMainWindow Instance = null;

        #region 属性定义
        /// <summary>
        /// 业务类型
        /// </summary>
        private string type = "";

        /// <summary>
        /// 函数类表
        /// </summary>
        SysTableClass sysTableClass = new SysTableClass();
        /// <summary>
        /// 文件列表类
        /// </summary>
        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        /// <summary>
        /// 字典类
        /// </summary>
        DictionaryServices dictionaryServices = new DictionaryServices();
        /// <summary>
        /// 业务必备材料类
        /// </summary>
        sys_AnyFileServices sys_any = new sys_AnyFileServices();
        /// <summary>
        /// 检查数据合法性
        /// </summary>
        sysCheckServices sys_check = new sysCheckServices();
        /// <summary>
        /// 基本信息
        /// </summary>
        UT_Land_Devel_TableClass blProjBuild = new UT_Land_Devel_TableClass();

        /// <summary>
        /// Queried once per category row in both CreateTreeTop overloads, with the business type
        /// passed to the constructor.
        /// </summary>
        TvTopServices tvTopServices = new TvTopServices();

        /// <summary>
        /// Persists window geometry: LoadfrmState reads its Key/Value rows at startup, and
        /// InsertfrmState writes the current values when the user confirms closing.
        /// </summary>
        FrmState frmState = new FrmState();

        /// <summary>
        /// Empty table created with the window.
        /// </summary>
        DataTable dvDataTable = new DataTable();

        /// <summary>
        /// Progress dialog whose maximum, title and value are fed by farReport_ReportProgress.
        /// </summary>
        frmProgressBar frmProgress = new frmProgressBar();

        /// <summary>
        /// Standalone node whose Name and ContextMenuStrip are reset whenever a project is
        /// selected, and whose Text follows a successful rename.
        /// </summary>
        TreeNode treeRootNodeButtom = new TreeNode();

        //判断窗体是否关闭 如果已通过excel打开过窗体，则不需要在关闭时候再进行判断是否关闭
        private bool checkClose = false;

        /// <summary>
        /// Help file path, built once at construction from the configured help folder; tmHelp_Click
        /// opens it and also shows it in the error message when opening fails.
        /// </summary>
        string SysfilePath = SysParams.strHelpFolder + @"\四川省国土资源金土工程报盘软件-矿产资源审批用户使用手册.chm";

        /// <summary>
        /// Project store: it lists projects per category code, fetches one project by id and
        /// deletes all data of a project.
        /// </summary>
        Pro_Info_Services pro_info = new Pro_Info_Services();

        /// <summary>
        /// Id of the current project. It is set by both CreateTreeTop overloads and Tv_TopClick,
        /// and read by the plot lookup in CreateTreeButtom, by Check and CheckFiles, by sub-form
        /// loading and by plot import, so it must stay in step with the top tree's selected project
        /// node.
        /// </summary>
        private string proId;

        /// <summary>
        /// Public string field exposed on the window.
        /// </summary>
        public string proDataId;

        #endregion

        #region methods

        /// <summary>
        /// Builds the window for one business type; the order of the calls matters, because each
        /// step uses what the previous one set up.
        /// </summary>
        public lAND_MRMainWindow(string buessType)
        {
            // Stored before InitForm because CreateTreeTop reads the type to choose which
            // categories and projects to load.
            type = buessType;
            InitializeComponent();
            // Runs after InitializeComponent because it assigns the splitter distances of controls
            // created there.
            LoadfrmState();
            InitForm();
            // Published only after InitForm, so anything that reads Instance finds the trees
            // already filled.
            Instance = this;
        }
        /// <summary>
        /// 初始化Form内的各项空间及控件的可用性状态
        /// </summary>
        private void InitForm()
        {
            // Fills the top tree, selects a project, builds its bottom tree and hosts its info
            // form.
            CreateTreeTop(type);
            if (tvTop.SelectedNode != null)
            {
                // Rebuilds the bottom tree for the selected top node's Tag, which is a project id
                // for project nodes and a category code for category nodes.
                CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
            }
        }
        /// <summary>
        /// Applies saved window settings stored as Key/Value rows; keys that do not appear keep the
        /// designer defaults.
        /// </summary>
        private void LoadfrmState()
        {
            DataTable dt = new DataTable();
            dt = frmState.LoadFrmState();
            int x = 0;
            int y = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows with an empty Value are skipped, so a blank setting leaves that property
                // unchanged and the X/Y coordinates default to 0.
                if (dt.Rows[i]["Value"].ToString() != "")
                {
                    switch (dt.Rows[i]["Key"].ToString())
                    {
                        case "窗体状态":
                            // Decodes the state written by InsertfrmState: "0" gives minimized,
                            // "1" gives normal, and any other non-empty value gives maximized.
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
                            // int.Parse throws FormatException on a non-numeric stored value,
                            // which would abort construction of the window.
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
                            spcTop.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                        case "拆分栏纵向位置":
                            spcLeft.SplitterDistance = int.Parse(dt.Rows[i]["Value"].ToString());
                            break;
                    }
                }
            }
            // Position is applied once after the loop so X and Y can arrive in any row order; it
            // takes effect because the designer sets StartPosition to Manual.
            this.Location = new Point(x, y);
        }

        /// <summary>
        /// Asks before closing. On Yes it saves the window state, offers to save changed sub-form
        /// data, then removes copy.txt from the startup folder; on No it cancels the close.
        /// </summary>
        private void MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // When checkClose is true, no prompt is shown and the close goes ahead unchanged.
            if (!checkClose)
            {
                if (MessageBox.Show("您确定退出本系统吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Geometry is saved before any save prompt, so it is stored whether or not the
                    // user saves the data.
                    InsertfrmState();
                    BaseForm f = GetForm();
                    if (f != null && f.IsChangeData)
                    {
                        // The other-files form is excluded from the unsaved-data prompt; this call
                        // goes straight to the form's SaveData without the CheckData validation
                        // that the toolbar Save runs.
                        if (f.Name.Trim().ToUpper() != "OTHERFILES")
                        {
                            if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存."
                        + "", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {
                                //需要先保存当前的数据，保存方法放在子窗体中
                                f.SaveData();
                            }
                            else
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                    // copy.txt in the startup folder is removed only on a confirmed exit; if it is
                    // missing, nothing happens.
                    string FileName = System.Windows.Forms.Application.StartupPath + "\\copy.txt";
                    FileInfo fi = new FileInfo(FileName);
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
        /// 获得当前窗体
        /// </summary>
        /// <returns></returns>
        private BaseForm GetForm()
        {
            // Returns the first control in plLeft as a BaseForm, or null when the panel is empty
            // or that control is not a BaseForm; the panel holds at most one sub-form because
            // every loader disposes the previous one first.
            foreach (Control c in plLeft.Controls)
            {
                return c as BaseForm;
            }
            return null;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// 保存数据事件
        /// </summary>
        private void SaveData()
        {
            // Validates and saves the hosted sub-form. With no hosted form nothing happens, and
            // any exception is shown as a failure message instead of propagating.
            try
            {
                BaseForm f;
                if ((f = this.GetForm()) != null)
                {
                    string strErro = "";
                    // CheckData gives the reason in strErro; a failed check shows that text and
                    // skips saving entirely.
                    if (!f.CheckData(out strErro))
                    {
                        MessageBox.Show(strErro, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // The success message appears only when the form reports true; a false
                        // result is silent here, leaving any message to the sub-form.
                        bool isSave = f.SaveData();
                        if (isSave)
                        {
                            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from both CheckData and SaveData, so a throwing sub-form
                // never crashes the window.
                MessageBox.Show("保存失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 检查工具条及菜单显示状态
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="endbleStyle"></param>
        private void CheckToolsAndMenu(TreeNode treeNode, int endbleStyle)
        {
            // Null nodes, the placeholder nodes and the bottom tree's root leave the toolbar and
            // menus in their current state.
            if (treeNode != null)
            {
                if (treeNode.Name != "tnVirNo1" && treeNode.Name != "tnVirNo2" && treeNode.Name != "rootNode")
                {
                    #region 重建工具条和快捷菜单
                    switch (treeNode.Name)
                    {
                        // Project nodes enable every edit, check, import and export command,
                        // including the Export menu item.
                        case "nodeProject":
                            //启用其它的工具条
                            tbDel.Enabled = true;
                            tbEditName.Enabled = true;
                            tbCheck.Enabled = true;
                            tbSave.Enabled = true;
                            tbCancel.Enabled = true;
                            tbDataImport.Enabled = true;
                            tbDataExport.Enabled = true;
                            //启用其它的菜单
                            tmSave.Enabled = true;
                            tmDel1.Enabled = true;
                            tmCancel.Enabled = true;
                            tmDataImport.Enabled = true;
                            tmCheck.Enabled = true;
                            tmDataExport.Enabled = true;
                            break;
                        default:
                            //启用其它的工具条
                            tbDel.Enabled = true;
                            tbEditName.Enabled = true;
                            tbCheck.Enabled = true;
                            tbSave.Enabled = true;
                            tbCancel.Enabled = true;
                            tbDataImport.Enabled = true;
                            tbDataExport.Enabled = true;
                            //启用其它的菜单
                            tmSave.Enabled = true;
                            tmDel1.Enabled = true;
                            tmCancel.Enabled = true;
                            tmDataImport.Enabled = true;
                            // The only difference from a project node is that the Export menu item
                            // is disabled, while the Export toolbar button stays enabled.
                            tmDataExport.Enabled = false;
                            tmCheck.Enabled = true;
                            break;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 检查数据事件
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
            // Proceeds if either tree has a selection; the individual checkers then require a
            // selected project node in the top tree themselves.
            if (tvTop.SelectedNode != null || tvButtom.SelectedNode != null)
            {
                #region 检查附件数量
                // All three checkers run before any result is shown, so each one queries the data
                // even when an earlier category already fails.
                int num = 0;
                //检查必备附件
                List<string> strList = Check();
                //检查可不备附件
                List<string> strListModify = CheckFiles(out num);
                List<string> strListInfo = CheckInfo();
                // Messages follow a fixed priority: blank required fields first, then missing
                // required attachments, then unmet counts of optional attachments; only the first
                // non-empty list is reported.
                if (strListInfo.Count > 0)
                {
                    string str = "";
                    for (int i = 0; i < strListInfo.Count; i++)
                    {
                        // Each checker returns the single sentinel text when no project is
                        // selected, and this turns that into a "select a project" prompt; for
                        // example, with fields ["A","B"] the message reads "A，B，是必填项,不能为空！".
                        if (strListInfo[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        str = str + strListInfo[i] + "，";
                    }
                    MessageBox.Show(str + "是必填项,不能为空！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (strList.Count > 0)
                {
                    string str = "";
                    for (int i = 0; i < strList.Count; i++)
                    {
                        if (strList[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        str = str + "《" + strList[i] + "》";
                    }
                    MessageBox.Show("该业务的必备材料" + str + "未上传", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (strListModify.Count > 0)
                {
                    string str = "";
                    for (int i = 0; i < strListModify.Count; i++)
                    {
                        if (strListModify[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        str = str + "《" + strListModify[i] + "》";
                    }
                    // num is the minimum count the failing attachment group requires, as returned
                    // by CheckFiles.
                    MessageBox.Show("该业务的必备材料" + str + "必须上传其中" + num + "条附件", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("检查通过！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            else
            {
                MessageBox.Show("请选择要检查的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// 初始化基本信息
        /// </summary>
        private void InitBuildInfo()
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            // The loop above disposes the hosted forms one at a time; disposing a control removes
            // it from its parent, so plLeft.Controls[0] moves on each pass and the loop ends when
            // the panel is empty.
            plLeft.Controls.Clear();
            string fProId = "";
            if (tvTop.SelectedNode != null)
            {
                // With no selection the id stays empty, and the lookup below is expected to return
                // no rows, leaving the panel blank.
                fProId = tvTop.SelectedNode.Tag.ToString();
            }


            //查看当前项目是否已经存在
            DataTable dt = blProjBuild.GetData(fProId);
            // An info form is shown only when the project record exists, and never for a category
            // node.
            if (dt.Rows.Count >= 1)
            {
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        // Either business type produces an MR_InFo form for the same id.
                        if (dt.Rows[0]["Business_Type"].ToString().Equals("0901"))
                        {
                            MR_InFo frm1 = new MR_InFo(tvTop.SelectedNode.Tag.ToString());
                            // TopLevel must be false before a Form can be added to another
                            // control's Controls collection; WinForms throws otherwise.
                            frm1.TopLevel = false;
                            frm1.Show();
                            plLeft.Controls.Add(frm1);
                        }
                        else
                        {
                            MR_InFo finfo = new MR_InFo(tvTop.SelectedNode.Tag.ToString());
                            finfo.TopLevel = false;
                            finfo.Show();
                            plLeft.Controls.Add(finfo);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 创建顶部树
        /// </summary>
        /// <param name="type"></param>
        public void CreateTreeTop(string type)
        {
            // Rebuilds the project tree from scratch for one business type and ends with the last
            // listed project selected.
            tvTop.Nodes.Clear();
            var vt1 = new TreeNode();
            // Two unnamed placeholder nodes sit at the top; click and toolbar handlers skip them
            // by these names.
            vt1.Name = "tnVirNo1";
            var VT2 = new TreeNode();
            VT2.Name = "tnVirNo2";
            tvTop.Nodes.Add(vt1);
            tvTop.Nodes.Add(VT2);
            // One root node per dictionary entry of this business type; its Tag holds the category
            // code that later lookups read via SelectedNode.Parent.Tag.
            DataTable dt = dictionaryServices.GetDataByType(type);
            foreach (DataRow r in dt.Rows)
            {
                string typeCode = null;
                DataTable projTable = this.tvTopServices.GetData(type);
                var treeRoot = new TreeNode(r["NA_CHILD_NAME"].ToString());
                typeCode = r["ID_CHILD_CODE"].ToString();
                // "nodeRoot" marks category nodes: new-project works only on them, while rename,
                // delete and the info panel ignore them.
                treeRoot.Name = "nodeRoot";
                treeRoot.Tag = typeCode;
                //创建右键菜单
                ContextMenuStrip contextRoot = new ContextMenuStrip();
                ToolStripButton item = new ToolStripButton("新增项目");
                item.Width = 60;
                // The per-node menu reuses the toolbar handlers, which still check focus and node
                // kind themselves.
                item.Click += new EventHandler(tbNew_Click);
                contextRoot.Items.Add(item);
                treeRoot.ContextMenuStrip = contextRoot;
                tvTop.Nodes.Add(treeRoot);
                // Each project becomes a "nodeProject" child whose Tag is the project id.
                DataTable projData = pro_info.GetData(typeCode);
                for (int i = 0; i < projData.Rows.Count; i++)
                {
                    ContextMenuStrip cm = new ContextMenuStrip();
                    ToolStripButton im = new ToolStripButton();
                    TreeNode t = new TreeNode(projData.Rows[i]["Pro_Name"].ToString());
                    t.Name = "nodeProject";
                    t.Tag = projData.Rows[i]["ID"].ToString();
                    im = new ToolStripButton("删除项目");
                    im.Width = 60;
                    im.Click += new EventHandler(tbDel_Click);
                    cm.Items.Add(im);
                    im = new ToolStripButton("重命名");
                    im.Width = 60;
                    im.Click += new EventHandler(tbEditName_Click);
                    cm.Items.Add(im);
                    t.ContextMenuStrip = cm;
                    treeRoot.Nodes.Add(t);
                    // Selects the last project of each category in turn, so after the loop the
                    // selection and proId belong to the last project of the last category that has
                    // any; for example, with categories A (p1, p2) and B (p3), p3 ends up
                    // selected.
                    if (i == projData.Rows.Count - 1)
                    {
                        tvTop.SelectedNode = t;
                        treeRootNodeButtom.ContextMenuStrip = null;
                        treeRootNodeButtom.Name = "tvButtonRoot";
                        proId = t.Tag.ToString();
                    }
                }
            }
            // Builds the bottom tree, the info panel and the command states for whichever project
            // ended up selected.
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }
        /// <summary>
        /// 创建底部树
        /// </summary>
        /// <param name="projId"></param>
        public void CreateTreeButtom(string projId)
        {
            // Builds the section tree for a project; it is left empty when nothing is selected in
            // the top tree or a category node is selected.
            tvButtom.Nodes.Clear();
            if (tvTop.SelectedNode != null)
            {
                if (!tvTop.SelectedNode.Name.Equals("nodeRoot"))
                {
                    tvButtom.Nodes.Clear();
                    
                    string projName = string.Empty;
                    // "0" and the empty string mean no project, and in that case only ExpandAll
                    // runs on the empty tree.
                    if (projId != "0" && projId.Length>0)
                    {
                        DataTable dt = pro_info.GetDataByPro_Id(projId);
                        if (dt.Rows.Count >0)
                        {
                            projName = dt.Rows[0]["Pro_Name"].ToString();
                        }
                        //是为了让底下的「项目」结点不显示树的加减号

                        TreeNode vt2 = new TreeNode();
                        // Placeholders precede the project root so the root node is not drawn with
                        // an expand/collapse sign.
                        vt2.Name = "tnVirNo2";
                        tvButtom.Nodes.Add(vt2);
                        TreeNode vt1 = new TreeNode();
                        vt1.Name = "tnVirNo1";
                        tvButtom.Nodes.Add(vt1);
                        TreeNode treeRoot = new TreeNode(projName);
                        // The root's Tag "0" and Name "rootNode" let tvButtom_AfterSelect skip it,
                        // and let the checkers accept it as "whole project selected".
                        treeRoot.Tag = "0";
                        treeRoot.Name = "rootNode";
                        tvButtom.Nodes.Add(treeRoot);
                        treeRoot.Expand();

                        TreeNode treeNodeLeft;

                        // Business type 0901 gets the Tag "MR_InFo_New", other types get
                        // "MR_InFo"; LoadFrm maps both tags to the same form.
                        if (dt.Rows.Count > 0 && dt.Rows[0]["Business_Type"].ToString().Equals("0901"))
                        {
                            treeNodeLeft = new TreeNode("建设项目压覆矿产资源基本信息");
                            treeNodeLeft.Tag = "MR_InFo_New";
                            treeRoot.Nodes.Add(treeNodeLeft);
                        }
                        else
                        {
                            treeNodeLeft = new TreeNode("建设项目压覆矿产资源基本信息");
                            treeNodeLeft.Tag = "MR_InFo";
                            treeRoot.Nodes.Add(treeNodeLeft);
                        }

                        // Projects under category 0902 get the influence-area coordinate table and
                        // the red-line plot nodes; the Parent access assumes the selected node is
                        // a project node.
                        if (tvTop.SelectedNode.Parent.Tag.ToString()=="0902")
                        {
                            //影响区范围坐标信息
                            TreeNode TreeNodeLeft0 = new TreeNode("压覆矿产项目影响区范围坐标表");
                            TreeNodeLeft0.Tag = "LAND_TK_COORD";
                            treeRoot.Nodes.Add(TreeNodeLeft0);

                            //红线范围坐标信息
                            TreeNode TreeNodeLeft1 = new TreeNode("压覆矿产项目红线范围");
                            TreeNodeLeft1.Tag = "LAND_MRSPE";
                            treeRoot.Nodes.Add(TreeNodeLeft1);
                            // Plots are read for the field proId rather than the projId parameter,
                            // so callers set proId first.
                            DataTable dtRXFW = PlotHelper.GetPlots(proId);
                            if (dtRXFW.Rows.Count > 0)
                            {
                                for (int m = 0; m < dtRXFW.Rows.Count; m++)
                                {
                                    TreeNode TreeNodeLeft2 = new TreeNode(dtRXFW.Rows[m]["NA_PLOT"].ToString());
                                    string id = dtRXFW.Rows[m]["ID"].ToString();
                                    // A plot with id 17 gets the Tag "LAND_HXFW_COORD|17"; LoadFrm
                                    // splits this at '|' and opens the coordinate form for plot
                                    // 17.
                                    TreeNodeLeft2.Tag = "LAND_HXFW_COORD|" + id;
                                    TreeNodeLeft1.Nodes.Add(TreeNodeLeft2);
                                }
                            }
                        }

                        // Added for every project regardless of category.
                        TreeNode TreeNodeLeft3 = new TreeNode("其他报件材料");
                        TreeNodeLeft3.Tag = "OtherFiles";
                        treeRoot.Nodes.Add(TreeNodeLeft3);
                    }
                    // Every section is shown expanded.
                    tvButtom.ExpandAll();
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
        /// 创建顶部树重载
        /// </summary>
        /// <param name="type"></param>
        /// <param name="prjoId"></param>
        public void CreateTreeTop(string type, string prjoId)
        {
            // Same rebuild as the single-argument overload, except that it selects the project
            // whose id matches prjoId, for example a newly created one.
            tvTop.Nodes.Clear();
            var vt1 = new TreeNode();
            vt1.Name = "tnVirNo1";
            var VT2 = new TreeNode();
            VT2.Name = "tnVirNo2";
            tvTop.Nodes.Add(vt1);
            tvTop.Nodes.Add(VT2);
            DataTable dt = dictionaryServices.GetDataByType(type);
            foreach (DataRow r in dt.Rows)
            {
                string typeCode = null;
                DataTable projTable = this.tvTopServices.GetData(type);
                var treeRoot = new TreeNode(r["NA_CHILD_NAME"].ToString());
                typeCode = r["ID_CHILD_CODE"].ToString();
                treeRoot.Name = "nodeRoot";
                treeRoot.Tag = typeCode;
                //创建右键菜单
                ContextMenuStrip contextRoot = new ContextMenuStrip();
                ToolStripButton item = new ToolStripButton("新增项目");
                item.Width = 60;
                item.Click += new EventHandler(tbNew_Click);
                contextRoot.Items.Add(item);
                treeRoot.ContextMenuStrip = contextRoot;
                tvTop.Nodes.Add(treeRoot);
                DataTable projData = pro_info.GetData(typeCode);
                for (int i = 0; i < projData.Rows.Count; i++)
                {
                    ContextMenuStrip cm = new ContextMenuStrip();
                    ToolStripButton im = new ToolStripButton();
                    TreeNode t = new TreeNode(projData.Rows[i]["Pro_Name"].ToString());
                    t.Name = "nodeProject";
                    t.Tag = projData.Rows[i]["ID"].ToString();
                    im = new ToolStripButton("删除项目");
                    im.Width = 60;
                    im.Click += new EventHandler(tbDel_Click);
                    cm.Items.Add(im);
                    im = new ToolStripButton("重命名");
                    im.Width = 60;
                    im.Click += new EventHandler(tbEditName_Click);
                    cm.Items.Add(im);
                    t.ContextMenuStrip = cm;
                    treeRoot.Nodes.Add(t);
                    // When an id is given, only the matching node is selected and copied into
                    // proId; if no row matches, proId keeps its previous value.
                    if (prjoId != null)
                    {
                        if (projData.Rows[i]["ID"].ToString() == prjoId.Trim())
                        {
                            tvTop.SelectedNode = t;
                            proId = prjoId;
                        }
                    }
                    else
                    {
                        // Without an id, it falls back to the last-project-per-category rule of
                        // the other overload.
                        if (i == projData.Rows.Count - 1)
                        {
                            tvTop.SelectedNode = t;
                            treeRootNodeButtom.ContextMenuStrip = null;
                            treeRootNodeButtom.Name = "tvButtonRoot";
                            proId = t.Tag.ToString();
                        }
                    }
                }
            }
            CreateTreeButtom(proId);
            InitBuildInfo();
            CheckToolsAndMenu(tvTop.SelectedNode, 1);
        }
        /// <summary>
        /// 创建菜单
        /// </summary>
        /// <param name="title"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public ToolStripButton CreateContextMenu(string title, int action)
        {
            // Builds a menu button wired to one window command by code: 1 new, 2 delete, 3 rename,
            // 4 import data, 5 export data, 6 import plots; any other code returns a button with
            // no click handler.
            ToolStripButton it = new ToolStripButton(title);
            it.Width = 100;
            switch (action)
            {
                case 1:
                    it.Click += new EventHandler(tbNew_Click);
                    break;
                case 2:
                    it.Click += new EventHandler(tbDel_Click);
                    break;
                case 3:
                    it.Click += new EventHandler(tbEditName_Click);
                    break;
                case 4:
                    it.Click += new EventHandler(tbDataImport_Click);
                    break;
                case 5:
                    it.Click += new EventHandler(tbDataExport_Click);
                    break;
                case 6:
                    it.Click += new EventHandler(tbImport_Click);
                    break;
            }
            return it;
        }
        /// <summary>
        /// 工具条取消按钮事件
        /// </summary>
        private void tbCancel_Click(object sender, EventArgs e)
        {
            // Cancel reinitializes the hosted sub-form, which reloads its data; with no hosted
            // form nothing happens.
            InitSubForm();
        }
        /// <summary>
        /// 获得当前界面，调用界面的初始化数据的方法
        /// </summary>
        private void InitSubForm()
        {
            BaseForm f;
            if ((f = this.GetForm()) != null) f.InitForm();
        }
        /// <summary>
        /// 工具条退出按钮事件
        /// </summary>
        private void tbExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, so the exit confirmation and state saving still apply.
            this.Close();
        }
        /// <summary>
        /// 指定结点进入编辑模式
        /// </summary>
        private void tbEditName_Click(object sender, System.EventArgs e)
        {
            // Acts on whichever tree has keyboard focus; with neither focused nothing happens, and
            // category nodes in the top tree cannot be renamed.
            if (tvTop.Focused)
            {
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        // LabelEdit must be true before BeginEdit, which throws
                        // InvalidOperationException otherwise; tvTop_AfterLabelEdit turns it off
                        // again.
                        tvTop.LabelEdit = true;
                        tvTop.SelectedNode.BeginEdit();
                    }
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
        /// 选择树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //以下两行代码为了在用户切换业务时弹出提示让用户确定是否保存当前信息
            TreeNode treeNode = tvTop.SelectedNode;
            // Offers to save pending changes before the click changes the selection; this runs
            // even when the click then lands on empty space or a placeholder.
            if (treeNode != null)
            {
                BaseForm f = GetForm();
                if (f != null && f.IsChangeData)
                {
                    // The other-files form is skipped; a Yes answer runs the validated SaveData,
                    // so invalid data shows its error and is not saved.
                    if (f.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?"
                    + "", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo))
                        {
                            //需要先保存当前的数据，保存方法放在子窗体中
                            this.SaveData();
                        }
                    }
                }
            }
            // Hit-tests at the mouse point, so a press of any mouse button selects the node under
            // it before the default selection logic runs.
            TreeNode selectNode = tvTop.GetNodeAt(e.X, e.Y);
            if (selectNode != null)
            {
                if (selectNode.Name != "tnVirNo1" && selectNode.Name != "tnVirNo2")
                {
                    tvTop.SelectedNode = selectNode;
                    // Tv_TopClick below also sets proId and rebuilds the bottom tree, so the
                    // bottom tree is built twice per click.
                    CreateTreeButtom(tvTop.SelectedNode.Tag.ToString());
                    Tv_TopClick();
                }
            }
        }
        /// <summary>
        /// Mouse-down handler for the bottom tree; unlike the top tree's handler, it offers to save
        /// even for the other-files form.
        /// </summary>
        private void tvButtom_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //以下两行代码为了在用户切换业务时弹出提示让用户确定是否保存当前信息
            TreeNode treeNode = tvButtom.SelectedNode;
            if (treeNode != null)
            {
                BaseForm f = GetForm();
                if (f != null && f.IsChangeData)
                {
                    if (DialogResult.Yes == MessageBox.Show("你已修改过数据，是否需要先进行保存再切换页面?"
                + "", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        //需要先保存当前的数据，保存方法放在子窗体中
                        this.SaveData();
                    }
                }
            }
            TreeNode selectNode = tvButtom.GetNodeAt(e.X, e.Y);
            if (selectNode != null)
            {
                if (selectNode.Name != "tnVirNo1" && selectNode.Name != "tnVirNo2")
                {
                    tvButtom.SelectedNode = selectNode;
                }
            }
            // Clears the top selection, so Check, CheckFiles and CheckInfo return their "select a
            // project" sentinel until a project is clicked again.
            tvTop.SelectedNode = null;
        }
        /// <summary>
        /// 数据导出事件
        /// </summary>
        private void tbDataExport_Click(object sender, System.EventArgs e)
        {
            #region 导出检查
            // Runs every validation, then reports the first failure by priority: blank required
            // fields, missing required attachments, influence-area points, red-line plots, then
            // optional attachment counts; the export dialog opens only when all of them pass.
            int num = 0;
            //检查必备附件
            List<string> strList = Check();
            //检查可不备附件
            List<string> strListModify = CheckFiles(out num);
            List<string> strListInfo = CheckInfo();
            // Both checks return true outside category 0902, so they can block export only for
            // that category.
            bool pntOk = CheckPnt();
            bool hxfwOk = CheckHXFW();
            if (strListInfo.Count > 0)
            {
                string str = "";
                for (int i = 0; i < strListInfo.Count; i++)
                {
                    if (strListInfo[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    str = str + strListInfo[i] + "，";
                }
                MessageBox.Show(str + "是必填项,不能为空！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (strList.Count > 0)
            {
                string str = "";
                for (int i = 0; i < strList.Count; i++)
                {
                    if (strList[i].Trim() == "请选择要导出项目结点")
                    {
                        MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    str = str + "《" + strList[i] + "》";
                }
                MessageBox.Show("该业务的必备材料" + str + "未上传", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!pntOk)
            {
                // Reached only when the fields and required attachments are complete but the 0902
                // project has no influence-area coordinates.
                MessageBox.Show("该业务为“压覆矿产资源申请调查”类业务，需要录入影响区范围坐标", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!hxfwOk)
            {
                MessageBox.Show("该业务为“压覆矿产资源申请调查”类业务，需要录红线范围坐标", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ExportMDB e1;
                // The optional-count check is tested last. On success, the export dialog receives
                // the project id and the category code from the selected node's parent, and opens
                // modally.
                if (strListModify.Count > 0)
                {
                    string str = "";
                    for (int i = 0; i < strListModify.Count; i++)
                    {
                        if (strListModify[i].Trim() == "请选择要导出项目结点")
                        {
                            MessageBox.Show("请选择要导出的项目!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        str = str + "《" + strListModify[i] + "》";
                    }
                    MessageBox.Show("该业务的必备材料" + str + "必须上传其中" + num + "条附件", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ////根据父节点的tag值得到他的信息
                    e1 = new ExportMDB(tvTop.SelectedNode.Tag.ToString(), tvTop.SelectedNode.Parent.Tag.ToString());
                    e1.ShowDialog();
                }
                #endregion
            }
        }
        /// <summary>
        /// 工具条数据导入事件
        /// </summary>
        private void tbDataImport_Click(object sender, System.EventArgs e)
        {
            // The import dialog gets this window and the business type, and runs modally.
            ImportMDB im = new ImportMDB(this, type);
            im.ShowDialog();
            // Rebuilds both trees after the dialog closes so imported projects appear, with
            // selection reset to the last project.
            InitForm();
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="value"></param>
        /// <param name="max"></param>
        /// <param name="title"></param>
        private void farReport_ReportProgress(int value, int max, string title)
        {
            // Maximum and title are assigned before the value on each report.
            frmProgress.Max = max;
            frmProgress.Title = title;
            frmProgress.Progress = value;
        }
        /// <summary>
        /// 重命名项目
        /// </summary>
        private void tvTop_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit was cancelled or left unchanged; edit mode is switched
            // off and the text stays as it was.
            if (e.Label == null)
            {
                e.CancelEdit = true;
                tvTop.LabelEdit = false;
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("是否确认更改为：" + e.Label + "?", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    // Names that fail Function.CheckStr are rejected before any database call.
                    if (Function.CheckStr(e.Label))
                    {
                        UT_Land_Devel_TableClass pr = new UT_Land_Devel_TableClass();

                        // Rename fails on a name clash; on success the info panel, the stored root
                        // text and the bottom tree are refreshed for the same project id.
                        if (pr.Rename(e.Node.Tag.ToString(), e.Label, type))
                        {
                            tvTop.LabelEdit = false;
                            InitBuildInfo();
                            treeRootNodeButtom.Text = e.Label;
                            tvTop.SelectedNode.Tag = e.Node.Tag.ToString();
                            CreateTreeButtom(e.Node.Tag.ToString());
                        }
                        else
                        {
                            MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // CancelEdit restores the old text; LabelEdit stays on so the user can
                            // start another edit.
                            e.CancelEdit = true;
                            tvTop.LabelEdit = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("不能包含非法字符！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// 编辑行政区字典
        /// </summary>
        private void tmEditDictionary_Click(object sender, EventArgs e)
        {

            // Dictionary editor for administrative areas; the designer hides this menu item.
            SysTableClass sysTableClass = new SysTableClass();
            DataTable dt = sysTableClass.Get_sysCtn_Paramter();
            string countryCode = "0";
            if (dt.Rows.Count > 0)
            {
                countryCode = dt.Rows[0]["Ctn_Code"].ToString();
            }
            // The area code comes from the first parameter row and falls back to "0"; int.Parse
            // throws on a non-numeric code.
            SelectCity city = new SelectCity(this, 4, int.Parse(countryCode), 0);
            city.ShowDialog();
            city.Dispose();
        }
        /// <summary>
        /// 获取窗体状态
        /// </summary>
        private void InsertfrmState()
        {
            //获取窗体状态
            int State = 0;
            // Encodes the window state as 2 maximized, 0 minimized, 1 normal, matching the
            // decoding in LoadfrmState.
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
            }
            // When minimized, RestoreBounds holds the normal size and position, so the stored
            // geometry never holds the minimized placeholder bounds; when maximized, the maximized
            // bounds are stored.
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds; //最小化时存正常状态的位置与大小
            // Splitter distances are stored with the geometry so the pane layout is restored on
            // the next start.
            frmState.InsertFrmState(State, bounds.X, bounds.Y, bounds.Width, bounds.Height, spcTop.SplitterDistance, spcLeft.SplitterDistance);
        }


        /// <summary>
        /// 新增项目
        /// </summary>
        private void tbNew_Click(object sender, EventArgs e)
        {
            // Requires the focused top tree with a category node selected; any other state shows
            // the "choose a business type" prompt.
            if (tvTop.Focused && tvTop.SelectedNode != null && tvTop.SelectedNode.Name == "nodeRoot")
            {
                DialogProject frmDialog = new DialogProject(this, tvTop.SelectedNode.Tag.ToString(), type);
                frmDialog.ShowDialog();
                // The dialog's pro_ID drives reselection; if it is null, as after a cancelled
                // dialog, the tree falls back to the last-project rule.
                CreateTreeTop(type, frmDialog.pro_ID);
            }
            else
            {
                MessageBox.Show("请选择业务类型？", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        private void tbDel_Click(object sender, System.EventArgs e)
        {
            // Deletes only from the focused top tree, only project nodes, and only after
            // confirmation.
            if (tvTop.Focused)
            {
                if (tvTop.SelectedNode != null)
                {
                    if (tvTop.SelectedNode.Name != "nodeRoot")
                    {
                        if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
                            plLeft.Controls.Clear();
                            // Tag "0" is excluded from deletion; the panel has already been
                            // cleared by then.
                            if (tvTop.SelectedNode.Tag.ToString() != "0")
                            {
                                this.pro_info.DeleteAllData(tvTop.SelectedNode.Tag.ToString());
                                CreateTreeTop(type);
                                // With no project left selected, CreateTreeButtom only clears the
                                // bottom tree, whatever argument it receives.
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
            }
        }
        /// <summary>
        /// 创建子窗体
        /// </summary>
        /// <param name="style"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private Form LoadFrm(string style, string nodeId)
        {
            while (plLeft.Controls.Count > 0) plLeft.Controls[0].Dispose();
            plLeft.Controls.Clear();
            Form frm = null;
            String strPlotId = String.Empty;
            // Splits a plot tag such as "LAND_HXFW_COORD|17" into the form key and the plot id;
            // other tags pass through whole.
            if (style.IndexOf("|") > -1)
            {
                String[] strs = style.Split(new Char[] { '|' });
                style = strs[0];
                strPlotId = strs[1];
            }
            // Plot coordinates open by plot id; every other form opens by the project id passed
            // in. An unknown key returns null, and the caller then shows nothing.
            switch (style)
            {
                case "MR_InFo":
                    frm = new MR_InFo(nodeId);
                    break;
                case "MR_InFo_New":
                    frm = new MR_InFo(nodeId);
                    break;
                case "LAND_COORD":
                    frm = new LAND_COORD(nodeId);
                    break;
                case "LAND_TK_COORD":
                    frm = new lAND_MR.LAND_TK_COORD(nodeId);
                    break;
                case "LAND_MRSPE":
                    frm = new lAND_MR.LAND_MRSPE(nodeId);
                    break;
                case "LAND_HXFW_COORD":
                    frm = new lAND_MR.LAND_HXFW_COORD(strPlotId);
                    break;
                case "OtherFiles":
                    frm = new OtherFiles(nodeId, type);
                    break;
            }
            // The returned form is still top-level; the caller sets TopLevel and adds it to
            // plLeft.
            return frm;
        }
        /// <summary>
        /// 检查坐标库是否存在点
        /// </summary>
        public bool CheckPnt()
        {
            // For a project under category 0902, returns whether influence-area coordinate points
            // exist; otherwise it returns true.
            if (this.tvTop.SelectedNode != null && this.tvTop.SelectedNode.Parent != null && this.tvTop.SelectedNode.Parent.Tag.ToString() == "0902")
            {
                UT_LAND_MR MR = new UT_LAND_MR();
                if (MR.GetPntCount(this.tvTop.SelectedNode.Tag.ToString()))
                    return true;
                else return false;
            }
            return true;
        }

        public bool CheckHXFW()
        {
            // Same rule as CheckPnt, for red-line plot coordinates.
            if (this.tvTop.SelectedNode != null && this.tvTop.SelectedNode.Parent != null && this.tvTop.SelectedNode.Parent.Tag.ToString() == "0902")
            {
                UT_LAND_MR MR = new UT_LAND_MR();
                if (MR.GetHXFWCount(this.tvTop.SelectedNode.Tag.ToString()))
                    return true;
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 检查必备附件
        /// </summary>
        /// <returns></returns>
        public List<string> Check()
        {
            // Returns the names of required attachments with no uploaded file, or the sentinel
            // when no project is selected in the top tree or a bottom node other than the root is
            // selected.
            List<string> strList = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                strList.Add("请选择要导出项目结点");
                return strList;
            }
            else if ((tvButtom.SelectedNode != null) && (tvButtom.SelectedNode.Name != "rootNode"))
            {
                strList.Add("请选择要导出项目结点");
                return strList;
            }
            else
            {
                DataTable dt = null;
                string[] fileStr = null;
                string fileNo = null;
                //取得当前业务类型的附件必备文件号
                DataTable dtFilesNo = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
                // Joins every File_No of the category into one comma list; for rows "01", "02" and
                // "05" it builds "01,02,05" and splits it into three codes, and with no rows
                // fileStr stays null.
                for (int i = 0; i < dtFilesNo.Rows.Count; i++)
                {
                    if (i == dtFilesNo.Rows.Count - 1)
                    {
                        fileNo += dtFilesNo.Rows[i]["File_No"].ToString();
                    }
                    else
                    {
                        fileNo = fileNo + dtFilesNo.Rows[i]["File_No"].ToString() + ",";
                    }
                    fileStr = fileNo.Split(',');
                }
                // GetRequireById is asked which of those codes are required for this category.
                dt = sysTableClass.GetRequireById(tvTop.SelectedNode.Parent.Tag.ToString(), fileStr);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string strName = "";
                    foreach (DataRow r in dt.Rows)
                    {
                        string fileNum = r["File_No"].ToString();
                        strName = SysTableClass.GetFileDictName(fileNum);
                        // Looks up uploads by proId, so the result is correct only while proId
                        // matches the selected project.
                        var list = this.bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNum);
                        if (list.Rows.Count <= 0) strList.Add(strName);
                    }
                }
                return strList;
            }
        }
        /// <summary>
        /// 检查非必填附件
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<string> CheckFiles(out int num)
        {
            // Each rule row lists alternative file numbers and a minimum count; it returns the
            // missing alternatives of the first unmet rule and, through num, that rule's required
            // count.
            List<string> strList = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                strList.Add("请选择要导出项目结点");
                num = 0;
                return strList;
            }
            else if ((tvButtom.SelectedNode != null) && (tvButtom.SelectedNode.Name != "rootNode"))
            {
                strList.Add("请选择要导出项目结点");
                num = 0;
                return strList;
            }
            else
            {
                int total = 0;
                DataTable dtFilesNo = sys_any.GetDataByBusiness_Type(tvTop.SelectedNode.Parent.Tag.ToString());
                // Rules are checked in row order, and the method returns at the first rule whose
                // count is short.
                for (int i = 0; i < dtFilesNo.Rows.Count; i++)
                {
                    int num1 = 0;
                    string fileNo = dtFilesNo.Rows[i]["File_No"].ToString();
                    string[] fileStr = fileNo.Split(',');
                    DataTable dt = sysTableClass.GetRequire(tvTop.SelectedNode.Parent.Tag.ToString(), fileStr);
                    // Convert.ToInt32 throws if Num is DBNull or not numeric.
                    total = Convert.ToInt32(dtFilesNo.Rows[i]["Num"]);
                    // For File_No "03,04,07" with Num 2 and only 04 uploaded, num1 ends at 1,
                    // which is less than 2, so the rule fails.
                    for (int k = 0; k < fileStr.Length; k++)
                    {
                        int num2 = sys_any.GetDataNum(tvTop.SelectedNode.Tag.ToString(), fileStr[k]);
                        if (num2 > 0)
                        {
                            num1++;
                        }
                    }
                    //判断满足附件资料的数量
                    if (num1 < total)
                    {
                        // Names are listed only for alternatives with no upload, giving 03 and 07
                        // in the example, with num set to 2; if GetRequire returns no rows, the
                        // loop moves on to the next rule.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            //将未上传附加资料构建字符串
                            string strName = "";
                            foreach (DataRow r in dt.Rows)
                            {
                                string fileNum = r["File_No"].ToString();
                                strName = SysTableClass.GetFileDictName(fileNum);
                                var list = this.bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(proId, fileNum);
                                if (list.Rows.Count <= 0) strList.Add(strName);
                            }
                            num = total;
                            return strList;
                        }
                    }
                }
                // When every rule passes, the list is empty and num holds the last rule's Num, or
                // 0 when there are no rules.
                num = total;
                return strList;
            }
        }
        /// <summary>
        /// 检查基本信息
        /// </summary>
        /// <returns></returns>
        public List<string> CheckInfo()
        {
            // Returns the remark of each required field that is blank in the project's data, or
            // the sentinel when no project is selected.
            DataTable dt = this.sys_check.GetDataByType(type);
            List<string> strList = new List<string>();
            List<string> list = new List<string>();
            List<string> lisErr = new List<string>();
            if (tvTop.SelectedNode == null || tvTop.SelectedNode.Name != "nodeProject")
            {
                lisErr.Add("请选择要导出项目结点");
                return lisErr;
            }
            else if ((tvButtom.SelectedNode != null) && (tvButtom.SelectedNode.Name != "rootNode"))
            {
                lisErr.Add("请选择要导出项目结点");
                return lisErr;
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    // Collapses only adjacent repeats of Table_Name: A, A, B, A becomes A, B, A,
                    // so a table can be checked twice and its remarks listed twice.
                    foreach (DataRow r in dt.Rows)
                    {
                        if (strList.Count == 0)
                        {
                            strList.Add(r["Table_Name"].ToString());
                        }
                        else
                        {
                            if (r["Table_Name"].ToString() != strList[strList.Count - 1])
                            {
                                strList.Add(r["Table_Name"].ToString());
                            }
                        }
                    }
                }
                // Each table's configured fields are read with GetDataByTabName and checked one at
                // a time.
                for (int i = 0; i < strList.Count; i++)
                {
                    DataTable checkdt = this.sys_check.GetDataByTabName(strList[i]);
                    if (checkdt.Rows.Count > 0)
                    {
                        foreach (DataRow r in checkdt.Rows)
                        {
                            string ProjName = r["Field_Name"].ToString();
                            // Reads the one field of that table for the selected project id.
                            DataTable dtCheckData = this.sys_check.GetCheck(ProjName, strList[i], tvTop.SelectedNode.Tag.ToString());
                            if (dtCheckData.Rows.Count > 0)
                            {
                                // Only the first returned row is tested; a field with no row at
                                // all counts as passing.
                                if (string.IsNullOrEmpty(dtCheckData.Rows[0][ProjName].ToString().Trim()))
                                {
                                    lisErr.Add(r["remark"].ToString());
                                }
                            }
                        }
                    }
                }
                return lisErr;
            }
        }

        #endregion
        /// <summary>
        /// 顶部树单选选中事件
        /// </summary>
        private void Tv_TopClick()
        {
            // Makes the selected top node current: it sets proId, rebuilds and expands the bottom
            // tree, shows the info form and updates commands; with no selection it just clears the
            // bottom tree.
            if (tvTop.SelectedNode != null)
            {
                treeRootNodeButtom.Name = "tvButtonRoot";
                treeRootNodeButtom.ContextMenuStrip = null;
                // proId is updated before the bottom tree is built, because the plot lookup there
                // reads the field.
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
        /// 底部树单选选中事件
        /// </summary>
        private void tvButtom_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Commands are updated for the new node before the old form's changes are handled.
            CheckToolsAndMenu(e.Node, 1);
            BaseForm f = null;
            if (plLeft.Controls.Count > 0)
            {
                // The cast assumes the hosted control is a BaseForm and throws
                // InvalidCastException otherwise.
                f = (BaseForm)plLeft.Controls[0];
            }
            if (f != null && f.IsChangeData)
            {
                if (f.Name.Trim().ToUpper() != "OTHERFILES")
                {
                    if (f.Name.Trim().ToUpper() != "OTHERFILES")
                    {
                        if (MessageBox.Show("信息已经修改,需要保存吗！", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            SaveData();
                        }
                    }
                }
            }
            // The root and the placeholder nodes load nothing; placeholder nodes have a null Tag.
            if (e.Node != null && e.Node.Name != "rootNode" && e.Node.Tag != null)
            {
                // Any save has to happen before LoadFrm, because LoadFrm disposes the current
                // form; the new form opens with the current proId.
                string style = tvButtom.SelectedNode.Tag.ToString();
                //根据表名 判断出里子窗体类型
                BaseForm frm = (BaseForm)LoadFrm(style, proId);
                if (frm != null)
                {
                    // Hosted as a child control; LoadFrm has already emptied the panel, so GetForm
                    // finds this form.
                    frm.TopLevel = false;
                    frm.Show();
                    plLeft.Controls.Add(frm);
                }
            }
        }

        /// <summary>
        /// 帮助文档
        /// </summary>
        private void tmHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any failure opening the help file, not only a missing file, shows the path in
                // the message.
                FileViewer.Open(SysfilePath);
            }
            catch
            {
                MessageBox.Show("找不到指定的帮助文件（" + SysfilePath + "），是否已被删除", "系统提示");
            }
            
        }
        /// <summary>
        /// 关于
        /// </summary>
        private void tsmAbout_Click(object sender, EventArgs e)
        {
            // Shown modally.
            About MR_About = new About();
            MR_About.ShowDialog();
        }
        /// <summary>
        /// 更新日志
        /// </summary>
        private void tsUpdate_Click(object sender, EventArgs e)
        {
            // Shown modally.
            UpdateJournal update = new UpdateJournal();
            update.ShowDialog();
        }
        #region ListInBuilding.frmProjectEditor专用方法

        /// <summary>
        /// Imports plot boundaries for the current project from a .txt or .xls file. It rejects the
        /// file if plot names repeat, imports through PlotHelper, and then rebuilds the bottom tree
        /// so the new plots appear.
        /// </summary>
        public void tbImport_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "地块文件|*.txt;*.xls"; //设置要选择的文件的类型 
            dialog.FilterIndex = 2; //设置默认文件类型显示顺序      
            dialog.RestoreDirectory = true; //保存对话框是否记忆上次打开的目录
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A substring test, so any path containing ".txt" or ".xls" passes; ".xlsx", for
                // example, takes the Excel branch.
                if (!(dialog.FileName.ToLower().Contains(".txt") || dialog.FileName.ToLower().Contains(".xls")))
                {
                    MessageBox.Show("所选文件格式不正确！");
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    String Res;
                    //txt格式
                    if (dialog.FileName.ToLower().Contains(".txt"))
                    {
                        // Duplicate names abort the import before PlotHelper writes anything; the
                        // cursor is reset on each early exit.
                        Res = this.ExistPlot(dialog.FileName, proId);
                        if (!string.IsNullOrEmpty(Res))
                        {
                            MessageBox.Show(Res);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // An empty string from PlotHelper means success; any other text is its
                        // error message.
                        Res = PlotHelper.PlotImport(proId, dialog.FileName);
                        if (Res == "")
                        {
                            MessageBox.Show("导入地块成功");
                        }
                        else
                        {
                            MessageBox.Show(Res);
                        }

                    }
                    else
                    {
                        //xls格式
                        Res = this.ExistExcelPlot(dialog.FileName, proId);
                        if (!string.IsNullOrEmpty(Res))
                        {
                            MessageBox.Show(Res);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        Res = PlotHelper.PlotImportExcel(proId, dialog.FileName);
                        if (Res == "")
                        {
                            MessageBox.Show("导入地块成功");
                        }
                        else
                        {
                            MessageBox.Show(Res);
                        }
                    }
                    this.Cursor = Cursors.Default;
                    // Rebuilding from proId adds the new plots under the red-line node for
                    // category 0902 projects.
                    this.CreateTreeButtom(proId);
                }
            }
        }


        /// <summary>
        /// Returns "" when the sheet's plot names are unique, or a failure message; a first table
        /// with fewer than two rows is reported as empty.
        /// </summary>
        private String ExistExcelPlot(String filePath, String proId)
        {
            DataTable dt = PlotHelper.ExcelToDataSet(filePath).Tables[0];
            List<String> Names = new List<string>();
            // Only rows whose first cell contains "@" are plot headers.
            if (dt != null && dt.Rows.Count > 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][0].ToString().Contains("@"))
                    {
                        // The fourth comma field is the plot name, so "x,y,z,P1,@" yields "P1";
                        // rows with fewer than four fields are skipped.
                        string[] Tmp = dt.Rows[i][0].ToString().Split(',');
                        if (Tmp.Length > 3)
                            Names.Add(Tmp[3]);
                    }

                }
                if (ListHaveSameItem(Names))
                {
                    return "导入失败，导入文件中存在重复的地块名称！";
                }

                return "";
            }
            return "导入失败，文档中没有任何内容！";
        }

        /// <summary>
        /// Same duplicate-name check for text files, applied to the lines PlotHelper.ReadFile
        /// returns; an empty file passes with "".
        /// </summary>
        private String ExistPlot(String filePath, String proId)
        {
            string[] strArr = PlotHelper.ReadFile(filePath, 2).ToArray();
            List<String> Names = new List<string>();
            for (int i = 0; i < strArr.Length; i++)
            {


                if (strArr[i].Contains("@"))
                {
                    string Tmp = strArr[i];
                    string[] t = Tmp.Split(',');
                    if (t.Length > 3)
                        Names.Add(t[3]);
                }
            }


            //导入文件中地块名称有重名的。

            if (ListHaveSameItem(Names))
            {
                return "导入失败，导入文件中存在重复的地块名称！";
            }

            return "";
        }

        /// <summary>
        /// Returns true at the first repeated name, using ordinal and case-sensitive string
        /// equality; for example, ["A","B","A"] stops at the third item, while an empty list
        /// returns false.
        /// </summary>
        private bool ListHaveSameItem(List<String> strList)
        {
            List<String> PlotNames = new List<String>();
            //导入文件中地块名称有重名的。 
            bool IsHave = false;
            for (int i = 0; i < strList.Count; i++)
            {
                // List.Contains is a linear scan, so the check is quadratic in the number of
                // plots.
                if (!PlotNames.Contains(strList[i]))
                    PlotNames.Add(strList[i]);
                else
                {
                    IsHave = true;
                    break;
                }
            }
            return IsHave;
        }



        #endregion
    }
}
