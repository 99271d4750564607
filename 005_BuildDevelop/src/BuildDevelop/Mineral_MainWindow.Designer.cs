namespace BuildDevelop
{
    partial class Mineral_MainWindow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mineral_MainWindow));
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
            this.tmCheck.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.C)));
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
            // 
            // spcTop.Panel1
            // 
            this.spcTop.Panel1.Controls.Add(this.spcLeft);
            // 
            // spcTop.Panel2
            // 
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
            // 
            // spcLeft.Panel1
            // 
            this.spcLeft.Panel1.Controls.Add(this.tvTop);
            // 
            // spcLeft.Panel2
            // 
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
            this.tvButtom.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvButtom_AfterSelect);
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
            // Mineral_MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.spcTop);
            this.Controls.Add(this.tspTools);
            this.Controls.Add(this.tsMenu);
            this.Controls.Add(this.stripButtom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Mineral_MainWindow";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "四川省自然资源金土工程报盘软件";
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

        #endregion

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
        private System.Windows.Forms.ToolStripMenuItem tmDataExport;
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
        public BuildLandControlLibrary.TreeViewEx tvTop;
        private BuildLandControlLibrary.PanelEx plLeft;
        private System.Windows.Forms.ToolStripSeparator ts6;
        public BuildLandControlLibrary.TreeViewEx tvButtom;
        private System.Windows.Forms.ToolStripDropDownButton tsAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmAbout;
        private System.Windows.Forms.ToolStripMenuItem tsUpdate;
    }
}
