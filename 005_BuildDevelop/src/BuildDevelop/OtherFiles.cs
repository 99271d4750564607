/*
 * Lets the user attach files to one project, grouped by the material categories that the project's
 * business type calls for. InitForm loads the category list into dgvFileDict. Selecting a category
 * loads that category's uploaded files into lvFileList. AddFile copies the chosen files into a
 * per-project folder under GUID names and records them. OpenFiles opens a temporary copy of a
 * stored file, and Delete removes both the file and its record. Id and task_type are set first and
 * shared by every query, including the row colouring that runs each time the category grid is
 * bound.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using BuildLandBusiness;
using System.Text.RegularExpressions;
using BuildLandControlLibrary;

namespace BuildDevelop
{
    public class OtherFiles : BaseForm
    {
        #region 控制课件初始化 定义变量

        private System.Windows.Forms.DataGridView lvFileList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip ctmsRightMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;



        BL_File_List_TableClass bL_File_List_TableClass = new BL_File_List_TableClass();
        Pro_Info_Services proInfoServices = new Pro_Info_Services();
        UT_LAND_APPLICATION_Services UT_LAND_APPLICATION = new UT_LAND_APPLICATION_Services();
        SysTableClass sysTableClass = new SysTableClass();
        /// <summary>
        /// Root folder for attachments. Stored files go in SysfilePath + Id + "\" and opened copies
        /// in SysfilePath + "temp\". The root is joined by plain concatenation, so it must end with
        /// a separator.
        /// </summary>
        private string SysfilePath = SysParams.strFileFolder;
        /// <summary>
        /// Project id from the constructor. It is both the query key for every lookup and the name
        /// of the project's folder.
        /// </summary>
        private string Id = string.Empty;
        private string typeO = null;
        /// <summary>
        /// Business type of the project, read in InitForm. The colouring handler reads it again, so
        /// it must be set before the category grid is bound.
        /// </summary>
        private string task_type = string.Empty;
        private System.Windows.Forms.DataGridView dgvFileDict;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSource_File_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModify_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdd_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile_Style;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrent_File_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colFile_No;
        private DataGridViewTextBoxColumn colFile_N;
        private DataGridViewTextBoxColumn colRequire;
        private DataGridViewTextBoxColumn colFormat_require;
        private DataGridViewTextBoxColumn colNum;
        private DataGridViewTextBoxColumn remark;
        private Button btnDel;
        private CheckBox cbScan;
        private Button btnAdd;
        private Button btnOpen;
        private Label lbTitle;
        
        #endregion

        #region 添加删除
        /// <summary>
        /// 构造函数
        /// </summary>
        public OtherFiles(string NodeId, string type)
           
        {
            // Id must be assigned before InitForm, because InitForm queries the project by it.
            Id = NodeId;
            InitializeComponent();
            InitForm();           
            typeO = type;
            // cbScan is hidden in InitializeComponent, so the user cannot clear it and every
            // upload takes the scan style in AddFile.
            cbScan.Checked = true;
        }
        /// <summary>
        /// Reads the project row and takes its Business_Type, then binds the category table for
        /// that type and selects the first row. With no project row, an empty type or no
        /// categories, dgvFileDict is left as it was. Binding raises DataBindingComplete, which
        /// recolours the rows.
        /// </summary>
        public override void InitForm()
        {
            // With auto-generation off, only the designer columns appear, each filled through its
            // DataPropertyName.
            lvFileList.AutoGenerateColumns = false;
            dgvFileDict.AutoGenerateColumns = false;
            DataTable dtblDevel = proInfoServices.GetDataByPro_Id(Id);
            if (dtblDevel.Rows.Count > 0)
            {
                task_type = dtblDevel.Rows[0]["Business_Type"].ToString().Trim();
                // ToString never yields null here, so the length test is what skips an empty
                // business type.
                if (task_type != null && task_type.Length > 0)
                {
                    DataTable dtbl = sysTableClass.Get_sysFileDict(task_type, Id);
                    if (dtbl.Rows.Count > 0)
                    {
                        dgvFileDict.DataSource = dtbl;
                        // Selecting row 0 raises SelectionChanged, which loads that category's
                        // files into lvFileList.
                        dgvFileDict.Rows[0].Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// 添加文件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddFile();
        }

        /// <summary>
        /// Uploads one or more files for the selected category. The first file that fails a check
        /// stops the loop, but files earlier in the batch stay copied and recorded. Any exception
        /// shows strMsg and removes the file at the last built path.
        /// </summary>
        private void AddFile()
        {
            string path = null;
            string FilesID = null;
            string filetype = null;
            string strMsg = "上传失败！";
            try
            {
                OpenFileDialog openfiledialog = new OpenFileDialog();
                openfiledialog.Multiselect = true;

                // Throws when no category row is selected; the catch below then shows the failure
                // message.
                string strFormat = dgvFileDict.SelectedRows[0].Cells["colFormat_require"].Value.ToString();

                string[] strAppFormat = strFormat.Split('|');

                string strformat1 = "";

                string strformat2 = "";

                // Turns the format list into dialog filter parts. For "pdf|jpg", strformat1
                // becomes ".pdf;.jpg" and strformat2 becomes "*.pdf;*.jpg". The filter text before
                // "|" is for display and the pattern after it is what the dialog matches.
                for (int i = 0; i < strAppFormat.Length; i++)
                {
                    if (i != strAppFormat.Length - 1)
                    {
                        strformat1 = strformat1 + "." + strAppFormat[i] + ";";
                        strformat2 = strformat2 + "*." + strAppFormat[i] + ";";
                    }
                    else
                    {
                        strformat1 = strformat1 + "." + strAppFormat[i];
                        strformat2 = strformat2 + "*." + strAppFormat[i];
                    }
                }

                openfiledialog.Filter = "电子附件(" + strformat1 + ")|" + strformat2;

                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    int isue = 3;
                    string[] names = openfiledialog.FileNames;
                    for (int i = 0; i < names.Length; i++)
                    {
                        // A fresh GUID serves both as the stored file name and as the record id
                        // passed to InsertData.
                        FilesID = System.Guid.NewGuid().ToString();
                        FileInfo file = new FileInfo(names[i]);
                        // Convert.ToInt32 throws OverflowException for files longer than
                        // int.MaxValue bytes, which lands in the catch.
                        int size = Convert.ToInt32(file.Length);
                        filetype = file.Extension;//文件格式
                        string filename = file.Name;
                        // Rejects any name containing one of the characters [ ] { } ! @ #.
                        Match matchLink = Regex.Match(filename, @"[\[\]{}!@#]");
                        if ((!matchLink.Success))
                        {
                            // Built from the file's creation time without zero padding, so month 3
                            // and day 7 come out as "-3-7".
                            string modifydate = file.CreationTime.Year.ToString() + "-" + file.CreationTime.Month.ToString() + "-" + file.CreationTime.Date.Day.ToString();
                            int fileType = 0;
                            string remark = "";
                            string style = "电子文档";
                            if (cbScan.Checked)
                            {

                                style = "扫描件";

                            }
                            path = SysfilePath + Id + @"\";
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            // The stored name is the GUID plus the original extension; the
                            // original name is kept only in the record.
                            path = path + FilesID + filetype;


                            string file_No = dgvFileDict.SelectedRows[0].Cells["colFile_No"].Value.ToString();

                            // Duplicate check on the triple of project, category code and original
                            // file name.
                            DataTable dtblFilesList = bL_File_List_TableClass.GetDataByFile_Np(Id, file_No, filename);

                            if (dtblFilesList.Rows.Count == 0)
                            {
                                // The copy comes before the insert, so if InsertData throws, the
                                // catch can still delete the copied file through path. Setting
                                // Normal clears attributes such as read-only that came with the
                                // source, which would otherwise make File.Delete fail later.
                                File.Copy(names[i], path, true);
                                File.SetAttributes(path, FileAttributes.Normal);
                                bL_File_List_TableClass.InsertData(Id, isue, FilesID, filename, size, filetype, style, fileType, remark, modifydate, file_No);
                            }
                            else
                            {
                                strMsg = "项目中已经上传了名称为“" + filename + "”的附件，不能存在同名附件，请修改文件名后再上传！";
                                MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Reloads before returning so that files accepted earlier in the
                                // batch show up in the list.
                                loadRightWinFrom();
                                return;
                            }
                        }
                        else
                        {
                            strMsg = "名称为“" + filename + "”的附件，文件名中存在特殊字符，请修改文件名后再上传！";

                            MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            loadRightWinFrom();
                            return;
                        }
                    }
                    MessageBox.Show("上传成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    loadRightWinFrom();
                    IsChangeData = false;
                }
               
            }
            catch
            {
                // Deletes only the file at the most recently built path, and only if it exists on
                // disk.
                MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (path != null && File.Exists(path))
                    File.Delete(path);
                
            }

        }
        /// <summary>
        /// 重新加载
        /// </summary>
        public void loadRightWinFrom()
        {
            // Remembers the selected category code, rebuilds the grid through InitForm, reselects
            // the remembered row and loads its files. If no row was selected, FileNo stays null
            // and no row matches.
            string FileNo = null;

            if (dgvFileDict.SelectedRows.Count > 0)
            {
                FileNo = dgvFileDict.SelectedRows[0].Cells["colFile_No"].Value.ToString();
            }

            InitForm();

            for(int i = 0; i < dgvFileDict.Rows.Count; i++)
            {
                if (dgvFileDict.Rows[i].Cells["colFile_No"].Value.ToString().Trim() == FileNo)
                {
                    // InitForm already selected row 0. Because this grid allows multiple
                    // selection, row 0 must be deselected explicitly once the remembered row is
                    // selected.
                    if (i != 0)
                    {
                        dgvFileDict.Rows[i].Selected = true;
                        dgvFileDict.Rows[0].Selected = false;
                    }
                }
            }

            DataTable dtblFileList = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(Id, FileNo);

            lvFileList.DataSource = dtblFileList;

        }

        /// <summary>
        /// One selected file enables both buttons, and several selected files disable Open only.
        /// With nothing selected and an empty list, both are disabled. With nothing selected but
        /// rows present, the buttons keep their state.
        /// </summary>
        private void InitButtonList()
        {
            if (lvFileList.SelectedRows.Count == 1)
            {
                btnDel.Enabled = true;
                btnOpen.Enabled = true;
            }
            else if (lvFileList.SelectedRows.Count > 1)
            {
                btnOpen.Enabled = false;
            }
            else if (lvFileList.Rows.Count == 0)
            {
                btnDel.Enabled = false;
                btnOpen.Enabled = false;
            }
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lvFileList = new System.Windows.Forms.DataGridView();
            this.colSource_File_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModify_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFile_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdd_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFile_Style = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFile_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrent_File_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.cbScan = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.ctmsRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvFileDict = new System.Windows.Forms.DataGridView();
            this.colFile_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFile_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRequire = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormat_require = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lvFileList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.ctmsRightMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileDict)).BeginInit();
            this.SuspendLayout();
            // 
            // lvFileList
            // 
            this.lvFileList.AllowUserToAddRows = false;
            this.lvFileList.AllowUserToDeleteRows = false;
            this.lvFileList.AllowUserToResizeColumns = false;
            this.lvFileList.AllowUserToResizeRows = false;
            this.lvFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFileList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.lvFileList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.lvFileList.BackgroundColor = System.Drawing.Color.White;
            this.lvFileList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.lvFileList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lvFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lvFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSource_File_Name,
            this.colModify_Date,
            this.colFile_Size,
            this.colAdd_Date,
            this.colFile_Style,
            this.colFile_Type,
            this.colRemark,
            this.colCurrent_File_Name,
            this.colID});
            this.lvFileList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lvFileList.Location = new System.Drawing.Point(12, 485);
            this.lvFileList.Margin = new System.Windows.Forms.Padding(0);
            this.lvFileList.MultiSelect = false;
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.ReadOnly = true;
            this.lvFileList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lvFileList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.lvFileList.RowHeadersVisible = false;
            this.lvFileList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(173)))), ((int)(((byte)(230)))));
            this.lvFileList.RowTemplate.Height = 20;
            this.lvFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lvFileList.Size = new System.Drawing.Size(780, 79);
            this.lvFileList.TabIndex = 23;
            this.lvFileList.TabStop = false;
            this.lvFileList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lvFileList_CellDoubleClick);
            this.lvFileList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.lvFileList_CellMouseDown);
            this.lvFileList.SelectionChanged += new System.EventHandler(this.lvFileList_SelectionChanged);
            // 
            // colSource_File_Name
            // 
            this.colSource_File_Name.DataPropertyName = "Source_File_Name";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colSource_File_Name.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSource_File_Name.HeaderText = "原文件名";
            this.colSource_File_Name.MinimumWidth = 4;
            this.colSource_File_Name.Name = "colSource_File_Name";
            this.colSource_File_Name.ReadOnly = true;
            // 
            // colModify_Date
            // 
            this.colModify_Date.DataPropertyName = "Modify_Date";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colModify_Date.DefaultCellStyle = dataGridViewCellStyle4;
            this.colModify_Date.HeaderText = "修改时间";
            this.colModify_Date.Name = "colModify_Date";
            this.colModify_Date.ReadOnly = true;
            this.colModify_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFile_Size
            // 
            this.colFile_Size.DataPropertyName = "File_Size";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colFile_Size.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFile_Size.HeaderText = "文件大小";
            this.colFile_Size.Name = "colFile_Size";
            this.colFile_Size.ReadOnly = true;
            this.colFile_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAdd_Date
            // 
            this.colAdd_Date.DataPropertyName = "Add_Date";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colAdd_Date.DefaultCellStyle = dataGridViewCellStyle6;
            this.colAdd_Date.HeaderText = "加载时间";
            this.colAdd_Date.Name = "colAdd_Date";
            this.colAdd_Date.ReadOnly = true;
            this.colAdd_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFile_Style
            // 
            this.colFile_Style.DataPropertyName = "File_Style";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colFile_Style.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFile_Style.HeaderText = "文件种类";
            this.colFile_Style.Name = "colFile_Style";
            this.colFile_Style.ReadOnly = true;
            this.colFile_Style.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFile_Type
            // 
            this.colFile_Type.DataPropertyName = "File_Type";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colFile_Type.DefaultCellStyle = dataGridViewCellStyle8;
            this.colFile_Type.HeaderText = "文件类型";
            this.colFile_Type.Name = "colFile_Type";
            this.colFile_Type.ReadOnly = true;
            this.colFile_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "Remark";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colRemark.DefaultCellStyle = dataGridViewCellStyle9;
            this.colRemark.HeaderText = "说明";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            this.colRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCurrent_File_Name
            // 
            this.colCurrent_File_Name.DataPropertyName = "Current_File_Name";
            this.colCurrent_File_Name.HeaderText = "Column11";
            this.colCurrent_File_Name.Name = "colCurrent_File_Name";
            this.colCurrent_File_Name.ReadOnly = true;
            this.colCurrent_File_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCurrent_File_Name.Visible = false;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "Id";
            this.colID.HeaderText = "附件编号ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.cbScan);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnOpen);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 567);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(801, 59);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.Enabled = false;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(370, 20);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 21;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // cbScan
            // 
            this.cbScan.AutoSize = true;
            this.cbScan.Location = new System.Drawing.Point(87, 19);
            this.cbScan.Name = "cbScan";
            this.cbScan.Size = new System.Drawing.Size(60, 16);
            this.cbScan.TabIndex = 23;
            this.cbScan.Text = "扫描件";
            this.cbScan.UseVisualStyleBackColor = true;
            this.cbScan.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(240, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.BackgroundImage = global::BuildDevelop.Properties.Resources.登陆按扭;
            this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpen.Enabled = false;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Location = new System.Drawing.Point(494, 20);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 22;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // ctmsRightMenu
            // 
            this.ctmsRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete,
            this.tsmiOpen});
            this.ctmsRightMenu.Name = "ctmsRightMenu";
            this.ctmsRightMenu.Size = new System.Drawing.Size(137, 48);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(136, 22);
            this.tsmiDelete.Text = "   删    除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(136, 22);
            this.tsmiOpen.Text = "   打    开";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // dgvFileDict
            // 
            this.dgvFileDict.AllowUserToAddRows = false;
            this.dgvFileDict.AllowUserToDeleteRows = false;
            this.dgvFileDict.AllowUserToResizeColumns = false;
            this.dgvFileDict.AllowUserToResizeRows = false;
            this.dgvFileDict.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFileDict.BackgroundColor = System.Drawing.Color.White;
            this.dgvFileDict.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFileDict.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFileDict.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFileDict.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFile_No,
            this.colFile_N,
            this.colRequire,
            this.colFormat_require,
            this.colNum,
            this.remark});
            this.dgvFileDict.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvFileDict.Location = new System.Drawing.Point(12, 55);
            this.dgvFileDict.Name = "dgvFileDict";
            this.dgvFileDict.ReadOnly = true;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFileDict.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvFileDict.RowHeadersVisible = false;
            this.dgvFileDict.RowTemplate.Height = 23;
            this.dgvFileDict.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFileDict.Size = new System.Drawing.Size(779, 427);
            this.dgvFileDict.TabIndex = 26;
            this.dgvFileDict.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFileDict_CellDoubleClick);
            this.dgvFileDict.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvFileDict_DataBindingComplete);
            this.dgvFileDict.SelectionChanged += new System.EventHandler(this.dgvFileDict_SelectionChanged);
            // 
            // colFile_No
            // 
            this.colFile_No.DataPropertyName = "File_No";
            this.colFile_No.HeaderText = "编号";
            this.colFile_No.Name = "colFile_No";
            this.colFile_No.ReadOnly = true;
            this.colFile_No.Visible = false;
            // 
            // colFile_N
            // 
            this.colFile_N.DataPropertyName = "File_Name";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            this.colFile_N.DefaultCellStyle = dataGridViewCellStyle12;
            this.colFile_N.FillWeight = 32.76794F;
            this.colFile_N.HeaderText = "材料名称";
            this.colFile_N.Name = "colFile_N";
            this.colFile_N.ReadOnly = true;
            // 
            // colRequire
            // 
            this.colRequire.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colRequire.DataPropertyName = "require";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRequire.DefaultCellStyle = dataGridViewCellStyle13;
            this.colRequire.FillWeight = 65.65144F;
            this.colRequire.HeaderText = "是否必备";
            this.colRequire.Name = "colRequire";
            this.colRequire.ReadOnly = true;
            this.colRequire.Width = 77;
            // 
            // colFormat_require
            // 
            this.colFormat_require.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colFormat_require.DataPropertyName = "format_require";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormat_require.DefaultCellStyle = dataGridViewCellStyle14;
            this.colFormat_require.FillWeight = 65.65144F;
            this.colFormat_require.HeaderText = "附件格式";
            this.colFormat_require.Name = "colFormat_require";
            this.colFormat_require.ReadOnly = true;
            this.colFormat_require.Width = 77;
            // 
            // colNum
            // 
            this.colNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNum.DataPropertyName = "num";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNum.DefaultCellStyle = dataGridViewCellStyle15;
            this.colNum.FillWeight = 235.9292F;
            this.colNum.HeaderText = "附件数量";
            this.colNum.Name = "colNum";
            this.colNum.ReadOnly = true;
            this.colNum.Width = 78;
            // 
            // remark
            // 
            this.remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            this.remark.Width = 250;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(321, 13);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(135, 20);
            this.lbTitle.TabIndex = 27;
            this.lbTitle.Text = "上传项目材料";
            // 
            // OtherFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(801, 626);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.dgvFileDict);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lvFileList);
            this.Name = "OtherFiles";
            this.Text = "OtherFiles";
            ((System.ComponentModel.ISupportInitialize)(this.lvFileList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ctmsRightMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileDict)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposing the components container also disposes ctmsRightMenu, which was created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            OpenFiles();
        }
        /// <summary>
        /// A right-click selects the row under the pointer before the menu opens, so Delete and
        /// Open act on that row. Clicks on the header (RowIndex below zero) are ignored. The menu
        /// is attached on the first right-click on a row.
        /// </summary>
        private void lvFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                lvFileList.ClearSelection();
                lvFileList.Rows[e.RowIndex].Selected = true;
                lvFileList.ContextMenuStrip = ctmsRightMenu;
            }
        }
        /// <summary>
        /// Rebuilds the stored path from the hidden Current_File_Name and File_Type cells. It
        /// copies that file into the temp folder under its original name and opens the copy, never
        /// the stored file.
        /// </summary>
        private void OpenFiles()
        {
            if (!Directory.Exists(SysfilePath + @"temp\"))
            {
                Directory.CreateDirectory(SysfilePath + @"temp\");
            }
            if (lvFileList.SelectedRows.Count > 0)
            {
                //下载文件
                string Files = SysfilePath + Id + @"\" + lvFileList.SelectedRows[0].Cells["colCurrent_File_Name"].Value.ToString() + lvFileList.SelectedRows[0].Cells["colFile_Type"].Value.ToString();

                if (File.Exists(Files))
                {
                    string FileName = lvFileList.SelectedRows[0].Cells["colSource_File_Name"].Value.ToString();

                    // A source name without a dot gets the stored extension, so "report" with
                    // ".pdf" becomes "report.pdf".
                    if(!FileName.Contains("."))
                        FileName = FileName + lvFileList.SelectedRows[0].Cells["colFile_Type"].Value.ToString();

                    // Overwrite is true, so opening a file with the same name again replaces the
                    // earlier temp copy.
                    File.Copy(Files, SysfilePath + "temp\\" + FileName, true);
                    FileViewer.Open(SysfilePath + "temp\\" + FileName);
                }
                else
                {
                    MessageBox.Show("磁盘上不存在当前文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("请选择你要打开的文件？", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void lvFileList_SelectionChanged(object sender, EventArgs e)
        {
            InitButtonList();
        }
        /// <summary>
        /// Asks for confirmation, then for each selected row calls UpdateIsSumNull, deletes the
        /// stored file and deletes the record, in that order. The list is reloaded even when the
        /// user answers No.
        /// </summary>
        private void Delete()
        {
            try
            {
                if (lvFileList.SelectedRows.Count > 0)
                {
                    if (MessageBox.Show("删除不可恢复,确定删除吗？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        for (int i = 0; i < lvFileList.SelectedRows.Count; i++)
                        {
                            // Cells[0] is the first column in lvFileList, which by column order is
                            // colSource_File_Name.
                            bL_File_List_TableClass.UpdateIsSumNull(lvFileList.SelectedRows[i].Cells[0].Value.ToString());

                            string path = SysfilePath + Id + @"\";
                            File.Delete(path + lvFileList.SelectedRows[i].Cells["colCurrent_File_Name"].Value.ToString() + lvFileList.SelectedRows[0].Cells["colFile_Type"].Value.ToString());
                            bL_File_List_TableClass.DeleteData(lvFileList.SelectedRows[i].Cells["colID"].Value.ToString());
                        }
                        MessageBox.Show("删除成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    loadRightWinFrom();
                    InitButtonList();
                }
                else
                {
                    MessageBox.Show("未选择项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFiles();
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// For any selected row it reloads the file list from the first selected category. With
        /// nothing selected, lvFileList keeps its previous data.
        /// </summary>
        private void dgvFileDict_SelectionChanged(object sender, EventArgs e)
        {
            string FileNo = string.Empty;

            for (int i = 0; i < dgvFileDict.Rows.Count; i++)
            {
                if (dgvFileDict.Rows[i].Selected)
                {
                    FileNo = dgvFileDict.SelectedRows[0].Cells["colFile_No"].Value.ToString();

                    DataTable dtblFileList = bL_File_List_TableClass.GetDataByFile_NoAndPro_ID(Id, FileNo);

                    lvFileList.DataSource = dtblFileList;
                }
            }
        }

        /// <summary>
        /// 按必备材料上传情况标记行颜色
        /// </summary>
        private void dgvFileDict_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Colours the rows in two passes. First, rows whose require value is "是" and whose num
            // is zero or less turn red. Then each group row for the business type lists category
            // codes in File_No, separated by commas, and gives a required count in Num. When at
            // least Num listed categories have files, every row in the group turns black. For
            // example, with "A1,A2,A3", Num 1, and files only under A2, nCount is 1 and all three
            // rows turn black.
            sys_AnyFileServices anyFileService = new sys_AnyFileServices();

            DataTable dt = anyFileService.GetDataByBusiness_Type(task_type);

            for (int i = 0; i < dgvFileDict.Rows.Count; i++)
            {

                string bl = dgvFileDict.Rows[i].Cells["colRequire"].Value.ToString();
                string num = dgvFileDict.Rows[i].Cells["colNum"].Value.ToString();
                // Convert.ToInt32 requires num to hold an integer; an empty or non-numeric value
                // throws here.
                if (bl.Trim() == "是" && Convert.ToInt32(num) <= 0)
                {
                    dgvFileDict.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }

           
            foreach (DataRow row in dt.Rows)
            {

                int nCount = 0;
                string file_No = row["File_No"].ToString();
                int num = Convert.ToInt32(row["Num"]);

                string[] files = file_No.Split(',');

                for (int j = 0; j < dgvFileDict.Rows.Count; j++)
                {
                    string strNo = dgvFileDict.Rows[j].Cells["colFile_No"].Value.ToString();

                    string strNum = dgvFileDict.Rows[j].Cells["colNum"].Value.ToString();

                    for (int n = 0; n < files.Length; n++)
                    {
                        // Codes are compared trimmed and case-insensitively, and each listed code
                        // that matches a row with files adds one to nCount.
                        if (strNo.Trim().ToUpper() == files[n].Trim().ToUpper() && Convert.ToInt32(strNum) > 0)
                        {
                            nCount++;
                        }
                    }
                }

                if (nCount >= num)
                {
                    for (int i = 0; i < dgvFileDict.Rows.Count; i++)
                    {

                        string strNo = dgvFileDict.Rows[i].Cells["colFile_No"].Value.ToString();


                        for (int j = 0; j < files.Length; j++)
                        {
                            if (strNo == files[j])
                            {
                                dgvFileDict.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a category starts an upload for the selected row.
        /// </summary>
        private void dgvFileDict_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AddFile();
        }

        /// <summary>
        /// Double-clicking a file row opens it the same way as the Open button.
        /// </summary>
        private void lvFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenFiles();
        }
    }
}
