/*
 * Shows a DataTable of administrative units as an editable grid of TextBoxEx cells inside a
 * TableLayoutPanel, under a multi-level header built from a second header table. HeadSource and
 * DataSource must be set before DataBind, which builds the header labels and one row of cells per
 * grid row, each named t<row>c<col> so later code can find it by name. When an edited value cell
 * loses focus, the grid text is written back into the table and parent rows are recomputed as sums
 * of their leaf rows along the Sort_Order hierarchy. Every cell is then refreshed, and the last
 * grid row shows column totals over leaf rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BuildLandControlLibrary
{
    public class DataGridViewEx : Panel
    {
        #region
        /// <summary>
        /// Reading this property is not side-effect free: the getter copies every filled grid row
        /// back into the sorted default view before returning the table, so callers that read it
        /// also commit on-screen edits.
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                dataSource = value;
                if (DesignMode || dataSource == null)
                    return;
                // Reserves three grid rows beyond the data, with a floor of 20; for example 30
                // data rows give 33 grid rows, and 5 data rows give 8, which is raised to 20.
                dataRows = dataSource.Rows.Count + 3;
                if (dataRows < 20)
                    dataRows = 20;
            }
            get
            {
                if (DesignMode || dataSource == null)
                    return null;
                DataView dv = dataSource.DefaultView;
                // The same sort is applied wherever a view index is used, so grid row i and dv[i]
                // refer to the same record.
                dv.Sort = "Ctn_Code,Sort_Order";
                for (int i = 0; i < dataRows; i++)
                {
                   TextBoxEx tb0 = (TextBoxEx)tlpMain.Controls["t" + i + "c0"];
                   // Stops at the first row whose name cell is blank, so the blank rows after the
                   // data are never written back.
                   if (string.IsNullOrEmpty(tb0.Text))
                       break;
                   for (int j = 1; j < titleColumns.Length + 1; j++)
                   {
                       TextBoxEx tb = (TextBoxEx)tlpMain.Controls["t" + i + "c" + j];
                       // Blank value cells are stored as "0" both on screen and in the table.
                       if (string.IsNullOrEmpty(tb.Text))
                           tb.Text = "0";
                       // Each value cell's Tag holds the FieldName of its header column, which is
                       // the table column it maps to.
                       dv[i][tb.Tag.ToString()] = tb.Text;
                   }
                }
               return dataSource;
            }
        }
        private DataTable dataSource;

        /// <summary>
        /// When this is 1, columns whose ShowName contains "总计" are editable; DataBind resets it to
        /// 0 after building, so it must be set before each DataBind that should use it.
        /// </summary>
        public int TypeParent
        {
            get { return typeparent; }
            set { typeparent = value; }
        }

        /// <summary>
        /// Assigning a header table immediately recomputes the leaf columns and header depth that
        /// CreateDataGrid and the sum logic depend on.
        /// </summary>
        public DataTable HeadSource
        {
            set
            {
                headSource = value;
                if (DesignMode || headSource == null)
                    return;
                GetNoParentNode();
            }
        }
        private DataTable headSource;

        /// <summary>
        /// Scales the width of the first column as ten pixels per unit, with a 200 pixel minimum.
        /// </summary>
        public int WordLength
        {
            get { return wordLength; }
            set { wordLength = value; }
        }

        public bool TotalData 
        {
            get { return isTotal; }
            set { isTotal = value; }
        }
     
        /// <summary>
        /// Column index of the last focused value cell, parsed from its name; -1 until a cell gets
        /// focus.
        /// </summary>
        public int X
        {
            get { return x; }
        }

        /// <summary>
        /// Grid row index of the last focused value cell, which Delete uses as a view index; reset
        /// to -1 after a delete.
        /// </summary>
        public int Y
        {
            get { return y; }
        }
        #endregion
        /// <summary>
        /// Snapshot of a cell's text taken on focus, compared on focus loss to detect an edit.
        /// </summary>
        private string textValue = "";
        /// <summary>
        /// Guard that is false while a focus-loss recalculation runs, so focus events raised by the
        /// refresh do not start a second one.
        /// </summary>
        private bool isComplete = true;
        /// <summary>
        /// Number of header rows, equal to the largest Layer among leaf header rows.
        /// </summary>
        private int titleLayer = 0;
        private bool isTotal=false;   //是否只显示合计数据  写excel时用到
        /// <summary>
        /// Number of grid rows below the header, including spare rows and the totals row at index
        /// dataRows - 1.
        /// </summary>
        private int dataRows = 0;
        /// <summary>
        /// Header rows marked IsChild=True; each becomes one value column, in this order.
        /// </summary>
        private DataRow[] titleColumns = null;
        private int x = -1;
        private int y = -1;
        private int wordLength = 0;
        private TableLayoutPanel tlpMain = new TableLayoutPanel();
        private int typeparent = 0;
        public DataGridViewEx()
        {
            InitForm();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitForm()
        {
            BorderStyle = BorderStyle.FixedSingle;
            //一般单位数为25的时候需要把Panel的滚动条打开
            this.AutoScroll = true;
            this.Width = 757;
            this.Height = 488;
            tlpMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tlpMain.AutoSize = true;
            tlpMain.Margin = new Padding(0);
            this.Controls.Add(tlpMain);
        }

        /// <summary>
        /// 公共接口DataBind
        /// </summary>
        public void DataBind()
        {
            // Without header rows the existing grid is left as it is.
            if (headSource != null && headSource.Rows.Count > 0)
            {
                tlpMain.ColumnStyles.Clear();
                tlpMain.RowStyles.Clear();
                // Controls are disposed in reverse so removing one does not shift the indexes
                // still to be visited.
                for (int i = tlpMain.Controls.Count - 1; i >= 0; i--)
                    tlpMain.Controls[i].Dispose();
                tlpMain.Controls.Clear();
                CreateDataGrid();
            }
            typeparent = 0;
        }

        /// <summary>
        /// 得到表头的层次
        /// </summary>
        private void GetNoParentNode()
        {
            titleLayer = 0;
            if (headSource != null)
            {
                titleColumns = headSource.Select("IsChild=True");
                for (int i = 0; i < titleColumns.Length; i++)
                {
                    if (titleLayer < Convert.ToInt32(titleColumns[i]["Layer"].ToString()))
                    {
                        titleLayer = Convert.ToInt32(titleColumns[i]["Layer"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 创建DateGrid
        /// </summary>
        private void CreateDataGrid()
        {
            tlpMain.ColumnCount = 1 + titleColumns.Length;
            // Header rows come first, so data row r lives in grid row r + titleLayer.
            tlpMain.RowCount = dataRows + titleLayer;
            tlpMain.Width = 200 + titleColumns.Length * 100;
            // For example a WordLength of 30 gives 300 pixels, while 15 gives 150 and is raised to
            // 200.
            int worlength = wordLength * 10;  //前面显示列 列宽最少显示5个子    
            if (worlength < 200)
                worlength = 200;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, worlength));
            Label la = new Label();
            la.TextAlign = ContentAlignment.MiddleCenter;
            la.Dock = DockStyle.Fill;   
            la.Margin = new Padding(0);
            la.Text = "行政单位";
            tlpMain.Controls.Add(la, 0, 0);
            // The corner label spans all header rows above the name column.
            tlpMain.SetRowSpan(la, titleLayer);
            for (int i = 0; i < titleColumns.Length; i++)
            {
                ColumnStyle columnstyle = new ColumnStyle(SizeType.Absolute, 80);
                tlpMain.ColumnStyles.Add(columnstyle);
            }
            for (int i = 1; i <= titleLayer; i++)
            {
                // Each header layer gets one fixed-height row; a label's Rows and Columns fields
                // set its spans, so a group heading can cover the leaf labels beneath it.
                DataRow[] dr = headSource.Select("Layer=" + i);
                RowStyle rowstyle = new RowStyle(SizeType.Absolute, 30);
                tlpMain.RowStyles.Add(rowstyle);
                for (int j = 0; j < dr.Length; j++)
                {
                    Label lab = new Label();
                    lab.TextAlign = ContentAlignment.MiddleCenter;
                    lab.Dock = DockStyle.Fill;
                    lab.Text = dr[j]["ShowName"].ToString();
                    lab.Margin = new Padding(0);
                    int rows = Convert.ToInt32(dr[j]["Rows"].ToString());
                    int column = Convert.ToInt32(dr[j]["Columns"].ToString());
                    tlpMain.Controls.Add(lab, j + 1, i - 1);
                    tlpMain.SetRowSpan(lab, rows);
                    tlpMain.SetColumnSpan(lab, column);
                }
            }
            DataView dv = dataSource.DefaultView;
            dv.Sort = "Ctn_Code,Sort_Order";
          
            for (int i = 0; i < dataRows; i++)
            {
                AddNew(i,"", dv);
            }
            // Fills the totals row once all cells exist, since it looks them up by name.
            CaleMax(dataSource);
        }

        private void FillData()
        {
            DataView dv = dataSource.DefaultView;
            dv.Sort = "Ctn_Code,Sort_Order";
            // Keeps at least two spare rows: with 20 grid rows and 18 records, row 20 is added and
            // the count becomes 21.
            if (dv.Count >= dataRows - 2)
            {
                AddNew(dataRows, "", dataSource.DefaultView);
                dataRows++; 
            }
            for (int i = 0; i < dataRows; i++)
            {
                for (int j = 0; j <titleColumns.Length + 1; j++)
                {
                    TextBoxEx tb = (TextBoxEx)tlpMain.Controls["t" + i + "c" + j];
                    // Rows past the data, including the totals row, are cleared and disabled here;
                    // CaleMax then writes the totals back.
                    if(i >=dataSource.Rows.Count )
                    {
                        tb.Text="";
                        tb.Enabled=false;
                     continue;
                    }
                    if (j == 0)
                    {
                        if (string.IsNullOrEmpty(dv[i]["Town"].ToString()))
                            tb.Text = dv[i]["Ctn_Name"].ToString();
                        else
                            tb.Text = dv[i]["Town"].ToString();
                    }
                    else
                    {
                        tb.Text = dv[i][titleColumns[j - 1]["FieldName"].ToString()].ToString();
                        if (string.IsNullOrEmpty(tb.Text))
                            tb.Text = "0";
                        string name = titleColumns[j - 1]["ShowName"].ToString();
                        // Cells are re-enabled on every refresh unless the column is a "总计" column
                        // and TypeParent is not 1; the next check can still disable them.
                        if (!(name.IndexOf("总计") >= 0 && typeparent != 1))
                            tb.Enabled = true;
                        // Rows that have children, or every row in total-only mode, stay read-only
                        // because their values are computed.
                        if (TotalData || HasChild(dv.Table,dv[i]["Sort_Order"].ToString(), dv[i]["Ctn_Code"].ToString(), dv[i]["Town"].ToString()))
                            tb.Enabled = false;
                    }
                }
            }
            CaleMax(dataSource);
        }

        /// <summary>
        /// 添加一行数据
        /// </summary>
        /// <param name="rows">行号，从0开始</param>
        private void AddNew(int rows,string value,DataView dv)
        {
            RowStyle rowstyle = new RowStyle(SizeType.Absolute, 20);
            tlpMain.RowStyles.Add(rowstyle);
            TextBoxEx tb = new TextBoxEx();
            // The t<row>c<col> naming is parsed by the focus handlers by splitting on 'c', and
            // used by every lookup in tlpMain.Controls.
            tb.Name = "t" + rows + "c0" ;
            tb.Tag = "Ctn_Name";
            tb.Margin = new Padding(0);
            tb.Font = new Font("宋体", 12F);
            tb.BorderStyle = BorderStyle.None;
            tb.Enabled = false;
            // The name cell is never editable, so it always gets the read-only fill color.
            if (!tb.Enabled)
            {
                tb.BackColor = Color.FromArgb(214, 233, 248);
            }
            tb.Dock = DockStyle.Fill;     
            if(!string.IsNullOrEmpty (value ))
                tb.Text = value;
            else
            {
                if (dv != null)
                {
                    if (rows < dataSource.Rows.Count)
                    {
                        if (string.IsNullOrEmpty(dv[rows]["Town"].ToString()))
                            tb.Text = dv[rows]["Ctn_Name"].ToString();
                        else
                            tb.Text = dv[rows]["Town"].ToString();
                    }
                }
            }
            tlpMain.Controls.Add(tb, 0, rows + titleLayer);
            for (int i = 0; i < titleColumns.Length; i++)
            {
                TextBoxEx tbNew = new TextBoxEx();
                tbNew.Name = "t" + rows + "c" + (i + 1);
                tbNew.Tag = titleColumns[i]["FieldName"].ToString();
                tbNew.Margin = new Padding(0);
                tbNew.Font = new Font("宋体", 12F);
                tbNew.BorderStyle = BorderStyle.None;
                // Value cells use the 浮点 input mode of TextBoxEx.
                tbNew.InputMode = InputModeEnum.浮点;
                tbNew.Dock = DockStyle.Fill;
                if (dv != null)
                {
                    if (rows < dataSource.Rows.Count)
                    {                  
                        tbNew.Text = dv[rows][titleColumns[i]["FieldName"].ToString()].ToString();
                        if (TotalData || HasChild(dv.Table, dv[rows]["Sort_Order"].ToString(), dv[rows]["Ctn_Code"].ToString(), dv[rows]["Town"].ToString()))
                            tbNew.Enabled = false;
                    }
                    else
                        tbNew.Enabled = false;
                }
                string name = titleColumns[i]["ShowName"].ToString();
                if (name.IndexOf("总计")>=0 && typeparent!=1)
                    tbNew.Enabled = false;
                else
                {
                    if (!TotalData)
                    {
                        // Edit handlers are attached whenever the column is editable for this
                        // TypeParent, even if the row itself is disabled, so cells enabled later
                        // by FillData still react.
                        tbNew.LostFocus += new EventHandler(tb_LostFocus);
                        tbNew.KeyUp += new KeyEventHandler(tb_KeyUp);
                        tbNew.GotFocus += new EventHandler(tb_GotFocus);
                    }
                }
                if (!tbNew.Enabled)
                {
                    tbNew.BackColor = Color.FromArgb(214, 233, 248);
                }
                tlpMain.Controls.Add(tbNew, i + 1, rows + titleLayer);
            }
        }

        private void tb_GotFocus(object sender, EventArgs e)
        {
            TextBoxEx tb = (TextBoxEx)sender;
            textValue = tb.Text;
            string name = tb.Name;
            // For a cell named "t12c3", splitting on 'c' gives "t12" and "3", so y becomes 12 and
            // x becomes 3.
            string[] str = name.Split('c');
            y = Convert.ToInt32(str[0].Substring(1));
            x = Convert.ToInt32(str[1]);
        }

        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{Tab}");
        }

        public virtual void tb_LostFocus(object sender, EventArgs e)
        {
            TextBoxEx tb = (TextBoxEx)sender;    
            string name = tb.Name;
            string[] str = name.Split('c');
            string t = str[0].Substring(1);
            int c = Convert.ToInt32(str[1]);
            // Nothing is recalculated unless the text differs from the value captured on focus.
            if (textValue == tb.Text)
                return;
            if (textValue != tb.Text && c != 1)
            {
                if(!isComplete)
                    return;
                isComplete = false;
                double sum = 0;
                // Column 1 receives the row sum of the later columns whose header row has
                // ParentId=0 and ChildId other than 1; edits to column 1 itself skip this sum.
                for (int i = 2; i < titleColumns.Length + 1; i++)
                {
                    TextBoxEx tbSum = (TextBoxEx)tlpMain.Controls["t" + t + "c" + i];
                    DataRow[] dr = headSource.Select(" FieldName='" + tbSum.Tag.ToString() + "' And ParentId=0 AND ChildId<>1");
                    if (dr.Length > 0)
                    {
                        if (string.IsNullOrEmpty(tbSum.Text))
                            tbSum.Text = "0";
                        sum += Convert.ToDouble(tbSum.Text);
                    }
                }
                TextBoxEx tb1 = (TextBoxEx)tlpMain.Controls["t" + t + "c1"];
                if (tb1 != null)
                {
                    tb1.Text = sum.ToString();
                }
            }
            // Reading DataSource copies the grid, including the new column 1 sum, into the table
            // before parent rows are recomputed from it.
            DataTable dt = DataSource;
            DataView dv = dt.DefaultView;
            dv.Sort = "Ctn_Code,Sort_Order";
            // The edited row's Sort_Order is the starting point for rolling sums up through each
            // ancestor.
            CaleAll(dt,dv[Convert.ToInt32(t)]["Sort_Order"].ToString());
            dt.AcceptChanges();
            FillData();
            isComplete = true;
        }
      
        /// <summary>
        /// Recomputes the ancestors of site one level at a time; Sort_Order uses three characters
        /// per level, so "001002" has parent "001", whose parent is the empty code.
        /// </summary>
        private void CaleAll(DataTable dt, string site)
        {
            if (string.IsNullOrEmpty(site))
                return;
            string wei = site.Substring(0, site.Length - 3);
            DataRow[] tempRow = dt.Select("Sort_Order='" + wei + "'");
            if(wei=="")
                tempRow = dt.Select("len(Sort_Order)=0 or  Sort_Order is null");
            if (tempRow.Length > 0)
            {
                // If several rows share the parent code, the last match receives the sum.
                DataRow parent = tempRow[tempRow.Length - 1];
                // Selects every descendant of the parent, not just direct children; only those
                // without children are added, so intermediate sums are not counted twice.
                DataRow[] rows = dt.Select("Sort_Order LIKE '" + wei + "%' AND Sort_Order<>'" + wei + "'");
                if (rows.Length > 0)
                {
                    for (int i = 0; i < titleColumns.Length; i++)
                    {                   
                        string TitleName = titleColumns[i]["FieldName"].ToString();
                        parent[TitleName] = 0;
                        for (int j = 0; j < rows.Length; j++)
                        {
                            if (!HasChild(dt,rows[j]["Sort_Order"].ToString(), rows[j]["Ctn_Code"].ToString(), rows[j]["Town"].ToString()))
                            {
                                if (string.IsNullOrEmpty(rows[j][TitleName].ToString()))
                                    rows[j][TitleName] = 0;
                                parent[TitleName] = Convert.ToDouble(parent[TitleName]) + Convert.ToDouble(rows[j][TitleName]);
                            }
                        }
                    }
                }
            }
            // The recursion ends when it is called with an empty site after the top level.
            CaleAll(dt,wei);
        }

        /// <summary>
        /// A row counts as a parent when other rows share its Sort_Order prefix (its own match
        /// makes one) and its Town is blank, so rows with a Town are always leaves.
        /// </summary>
        private bool HasChild(DataTable dt,string sortOrder,string code,string townName)
        {
            DataRow[] rows =dt.Select("Sort_Order like '" + sortOrder + "%'");
            if (sortOrder == "" && code == "100000")
                rows = dt.Select("Len(Sort_Order)>2");
            if ((rows.Length >1 || (sortOrder=="" && rows.Length >0)) && townName.Replace(" ","")=="" )
            {
                  return true;
            }
            return false;
        }

        private void CaleMax(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                // The totals row is the last grid row and is labeled "面积总计".
                TextBoxEx tbAdd = (TextBoxEx)tlpMain.Controls["t" + (dataRows - 1) + "c0"];
                tbAdd.Text = "面积总计";
                double[] max = new double[titleColumns.Length];
                for (int i = 0; i < titleColumns.Length; i++)
                {
                    string TitleName = titleColumns[i]["FieldName"].ToString();
                    max[i] = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Only leaf rows are summed, since parent rows already hold the sums of
                        // their leaves; blank leaf values are set to 0 in the table.
                        if (!HasChild(dt,dt.Rows[j]["Sort_Order"].ToString(), dt.Rows[j]["Ctn_Code"].ToString(), dt.Rows[j]["Town"].ToString()))
                        {
                            if (string.IsNullOrEmpty(dt.Rows[j][TitleName].ToString()))
                                dt.Rows[j][TitleName] = 0;
                            max[i] = max[i] + Convert.ToDouble(dt.Rows[j][TitleName]);
                        }
                    }
                    tbAdd = (TextBoxEx)tlpMain.Controls["t" + (dataRows - 1) + "c" + (i + 1)];
                    tbAdd.Text = max[i].ToString();
                }
            }
        }

        /// <summary>
        /// Sets, in grid row j, the cell of the header parent of field to the sum of that parent's
        /// child columns, then repeats for the parent's own parent until no parent header row
        /// exists.
        /// </summary>
        private void CaluTotal(string field,string j)
        {
            DataRow[] rows = headSource.Select("FieldName='" + field + "'");
            if (rows.Length > 0)
            {
                string parentId = rows[0]["parentId"].ToString();
                rows = headSource.Select("ChildId='" + parentId + "'");
                if (rows.Length > 0)
                {
                    string Wei = rows[0]["Site"].ToString();
                    string FieldName = rows[0]["FieldName"].ToString();
                    string ChildId = rows[0]["ChildId"].ToString();
                    string Name = "";
                    double sum = 0;
                    for (int i = 1; i < titleColumns.Length + 1; i++)
                    {
                        TextBoxEx tb = (TextBoxEx)tlpMain.Controls["t" + j + "c" + i];
                        if (tb.Tag.ToString() == FieldName)
                            Name = tb.Name;
                        else
                        {
                            // Sibling columns are identified by a header row whose ParentId equals
                            // the parent's ChildId.
                            rows = headSource.Select("ParentId=" + ChildId + " AND FieldName='" + tb.Tag.ToString() + "' ");
                            if (rows.Length > 0)
                            {
                                if (string.IsNullOrEmpty(tb.Text))
                                    tb.Text = "0";
                                sum += Convert.ToDouble(tb.Text);
                            }
                        }
                    }
                    TextBoxEx tbSum = (TextBoxEx)tlpMain.Controls[Name];
                    if (tbSum != null)
                    {
                        tbSum.Text = sum.ToString();
                    }
                    CaluTotal(FieldName, j);
                }
            }
        }

        public void AddNew(string ctnCode, string ctnName,string town,string sort,string fid)
        {
            // Going through DataSource first saves pending grid edits, so the refresh below does
            // not lose them.
            DataRow dr = DataSource.NewRow();
            dr["Fid"] = fid;
            dr["Ctn_Code"] = ctnCode;
            dr["Ctn_Name"] = ctnName;
            dr["Town"] = town;
            dr["Sort_Order"] = sort;
            dataSource.Rows.Add(dr);
            dataSource.AcceptChanges();
            // Value columns are left empty and show as "0" after the refresh.
            FillData();
        }

        /// <summary>
        /// 删除某行数据
        /// </summary>
        public void Delete(int line)
        {
            if (line > -1)
            {
                DataTable dt = DataSource;
                DataView dv = dt.DefaultView;
                if (line < dv.Count)
                {
                    dv.Sort = "Ctn_Code,Sort_Order";
                    // AcceptChanges commits the deletion so the row leaves the table before the
                    // grid is redrawn.
                    dv.Delete(line);
                    dt.AcceptChanges();
                    FillData();
                    // Clears the selection so a repeated Delete does not remove whichever record
                    // moved into that row.
                    y = -1;
                }
                else
                    MessageBox.Show("选择的列无效，不能删除，请重新选择！");
            }
            else
            {
                MessageBox.Show("没有选择要删除的列，请选择！");
            }
        }
    }

    //输入模式
    public enum InputModeEnum
    {
        /// <summary>
        /// Input modes offered by TextBoxEx; the grid sets only 浮点, on its value cells.
        /// </summary>
        字符 = 0,
        整型 = 1,
        浮点 = 2,
        String = 3,
        Decimal = 4,
        Normal = 5,
        FILE = 6
    }
}
