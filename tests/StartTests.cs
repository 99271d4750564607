/*
 * Covers the pieces used at start-up: TextBoxEx input filtering by InputMode, BaseForm change
 * tracking that ignores what Load writes, RowMergeView painting merged cells and span headers, and
 * the start dialog BuessiesType with its SelectCity picker. The database test follows the region
 * and business type into sysCtn_Paramter and through Program.StartUserLogin. It empties that
 * table, and its finally block writes back the rows read before it, so later tests find the
 * original parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BuildDevelop;
using BuildLandBusiness;
using BuildLandControlLibrary;
using Xunit;
using static LandReport.Tests.Dialogs;

namespace LandReport.Tests
{
    public class StartTests
    {
        // A text box that is typed into key by key, as the user would.
        class TypedBox : TextBoxEx
        {
            /// <summary>
            /// Each char goes through OnKeyPress; if the box's handler leaves it unhandled, it is
            /// inserted at the caret through SelectedText, so refused keys never reach Text.
            /// </summary>
            public string Type(string keys)
            {
                foreach (char c in keys)
                {
                    var e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled) SelectedText = c.ToString();
                }
                return Text;
            }
        }

        // A page of a main window: loads its text on Load, as Land_Water and the other pages do.
        class Page : BaseForm
        {
            public TextBox Box = new TextBox();
            public DataGridView Grid = new DataGridView { Top = 30 };
            /// <summary>
            /// Load sets the box text, so a test can tell what the page writes while loading from
            /// later edits; the grid sits below the box at Top 30.
            /// </summary>
            public Page()
            {
                Controls.Add(Box);
                Controls.Add(Grid);
                Grid.Columns.Add("Pro_Name", "工程类别");
                Grid.Rows.Add("水源工程");
                Load += (s, e) => Box.Text = "loaded";
            }
        }

        [Fact]
        public void TextBoxKeepsInputToItsMode()
        {
            // For 整型, "-12a-3.5" gives "-1235": the letter, the second minus and the dot are
            // refused. For 浮点, only the first dot is kept, and Decimal drops the unit; String and
            // Normal keep everything. FILE drops * and ?, and the enum's default value keeps
            // everything.
            foreach (var t in new[] { (InputModeEnum.整型, "-12a-3.5", "-1235"), (InputModeEnum.浮点, "1.2.3x", "1.23"), (InputModeEnum.Decimal, "-0.5元", "-0.5"),
                (InputModeEnum.String, "项目 A-1.2", "项目 A-1.2"), (InputModeEnum.Normal, "万元/亩", "万元/亩"), (InputModeEnum.FILE, "d:\\a*?b.mdb", "d:\\ab.mdb"), (default(InputModeEnum), "12万元", "12万元") })
                Assert.Equal(t.Item3, new TypedBox { InputMode = t.Item1 }.Type(t.Item2));
        }

        [Fact]
        public void PageNoticesUserEditsButNotItsLoading()
        {
            // Embed hosts the page in a parent form, which is closed at the end through
            // page.Parent.
            var page = Embed(new Page());
            Assert.Equal("loaded", page.Box.Text);
            Assert.False(page.IsChangeData);

            page.Box.Text = "edited";
            Assert.True(page.IsChangeData);

            // With the flag cleared, a grid cell change has to set it again on its own.
            page.IsChangeData = false;
            page.Grid.Rows[0].Cells[0].Value = "输水工程";
            Assert.True(page.IsChangeData);
            ((Form)page.Parent).Close();
        }

        [Fact]
        public void EqualCellsOfMergeColumnsArePaintedAsOne()
        {
            var form = new Form { Size = new Size(400, 300) };
            // The grid is sized through Dock, and a fixed 40-pixel header leaves room for the span
            // header above the column titles.
            var grid = new RowMergeView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, ColumnHeadersHeight = 40 };
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.Add("Frist_Type", "一级类");
            grid.Columns.Add("Adjust_Top", "整理前");
            grid.Columns.Add("Adjust_Last", "整理后");
            grid.Rows.Add("农用地", "1", "2");
            grid.Rows.Add("农用地", "3", "4");
            grid.Rows.Add("建设用地", "5", "6");
            grid.MergeColumnNames.Add("Frist_Type");
            grid.AddSpanHeader(1, 2, "幅员面积");
            form.Controls.Add(grid);
            form.Show();
            // Clearing the selection keeps highlight colours out of the sampled pixels.
            grid.ClearSelection();
            var bmp = new Bitmap(grid.Width, grid.Height);
            grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
            // Samples 5 pixels in from a cell's left edge, on its last pixel row, where the bottom
            // grid line is drawn.
            Func<int, int, Color> bottomLine = (col, row) =>
            {
                Rectangle r = grid.GetCellDisplayRectangle(col, row, false);
                return bmp.GetPixel(r.X + 5, r.Bottom - 1);
            };
            int gridColor = grid.GridColor.ToArgb();

            Assert.NotEqual(gridColor, bottomLine(0, 0).ToArgb());  // 农用地 over two rows: no line between them
            // Row 1 still has its line because row 2 holds a different value.
            Assert.Equal(gridColor, bottomLine(0, 1).ToArgb());
            Assert.Equal(gridColor, bottomLine(1, 0).ToArgb());     // other columns keep their lines
            Rectangle head = grid.GetCellDisplayRectangle(1, -1, false);
            // Halfway down the header of column 1 lies the line that splits 幅员面积 from the titles
            // below it; column 0 has no such line at that height.
            Assert.Equal(gridColor, bmp.GetPixel(head.X + 5, head.Y + head.Height / 2).ToArgb()); // 幅员面积 over 整理前/整理后
            Assert.NotEqual(gridColor, bmp.GetPixel(5, head.Y + head.Height / 2).ToArgb());
            form.Close();
        }

        [Fact]
        public void ChosenRegionIsWrittenBackAndStoredByTheStartDialog()
        {
            var sys = new SysTableClass();
            DataTable before = sys.Get_sysCtn_Paramter();
            try
            {
                //参数表没有行政区时编辑行政区字典：列出全省
                CurrencyFunction.RunSql("DELETE FROM sysCtn_Paramter");
                // Both main windows, types 10 and 06, are checked.
                foreach (Form window in new Form[] { new LAND_PrpMainWindow("10"), new MainWindow("06") })
                {
                    string province = null;
                    // The callback reads the top node of the picker and closes it by setting
                    // DialogResult to Cancel.
                    Answer(() => Call(window, "tmEditDictionary_Click"), DialogResult.OK, f =>
                    {
                        if (!(f is SelectCity) || !f.Visible) return;
                        province = ((TreeView)f.Controls["tvCity"]).Nodes[0].Text;
                        f.DialogResult = DialogResult.Cancel;
                    });
                    Assert.Equal("四川省", province);
                    window.Dispose();
                }

                var start = new BuessiesType();
                // The picker is handed the start dialog, and OK writes the chosen region back into
                // it.
                var select = new SelectCity(start, 0, 0, 0);
                var tree = (TreeView)select.Controls["tvCity"];
                Assert.Equal("四川省", tree.Nodes[0].Text);
                // The chosen node is 锦江区, reached through 四川省 and 成都市.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "成都市").Nodes.Cast<TreeNode>().First(n => n.Text == "锦江区");
                select.Show();
                ((Button)select.Controls["btnOk"]).PerformClick();

                Assert.Equal("510104", start.CtnCode);
                Assert.Equal("锦江区", start.CtnName);
                Assert.Equal("510104", start.CtnAbb);
                Assert.Equal("行政区代码：510104   行政区名：锦江区   行政区位名称缩写：510104", start.tbCitySelect.Text);

                // picbOk stores the region with business type 09 as the parameter row and closes
                // the dialog with OK.
                Call(start, "picbOk_Click");
                Assert.Equal(DialogResult.OK, start.DialogResult);
                Assert.Equal("09", start.BuessType);
                DataRow row = sys.Get_sysCtn_Paramter().Rows[0];
                Assert.Equal(new[] { "510104", "锦江区", "510104", "09" }, new[] { row["CTN_CODE"], row["CTN_NAME"], row["CTN_ABB"], row["Task_Type"] }.Select(v => v.ToString()));

                //存下的业务类型不可用：提示后再确定一次，打开所选业务的主窗体
                CurrencyFunction.RunSql("update sysCtn_Paramter set Task_Type='07'");
                var confirmed = new List<Form>();
                Form opened = null;
                // StartUserLogin is private and static, so it is invoked by reflection. The
                // callback handles each visible form once: it presses OK on the start dialog and
                // posts a Close to the MR main window when that window appears.
                List<string> said = Answer(() => typeof(BuessiesType).Assembly.GetType("BuildDevelop.Program").GetMethod("StartUserLogin", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null),
                    DialogResult.Yes, f =>
                    {
                        if (!f.Visible || confirmed.Contains(f)) return;
                        confirmed.Add(f);
                        if (f is BuessiesType) Call(f, "picbOk_Click");
                        else if (f is lAND_MRMainWindow) { opened = f; f.BeginInvoke(new Action(f.Close)); }
                    });
                // First comes the prompt to choose a business type, then the exit question raised
                // by closing the main window, which is answered Yes.
                Assert.Equal(new[] { "请选择业务类型！", "您确定退出本系统吗？" }, said);
                Assert.IsType<lAND_MRMainWindow>(opened);
            }
            finally
            {
                // The table is emptied again, then refilled from the rows read before the test.
                CurrencyFunction.RunSql("DELETE FROM sysCtn_Paramter");
                foreach (DataRow r in before.Rows)
                    sys.Insert_sysCtn_Paramter(Convert.ToInt32(r["CTN_CODE"]), r["CTN_NAME"].ToString(), r["CTN_ABB"].ToString(), r["Task_Type"].ToString());
            }
        }

        /// <summary>
        /// With no region chosen, OK shows a warning and the dialog stays open without a result.
        /// </summary>
        [Fact]
        public void StartDialogRefusesAnEmptyRegion()
        {
            var start = new BuessiesType();
            start.tbCitySelect.Text = "";
            start.Show();

            Assert.Equal(new[] { "行政区选择不能为空！" }, Answer(() => Call(start, "picbOk_Click")));
            Assert.NotEqual(DialogResult.OK, start.DialogResult);
            Assert.True(start.Visible);
            start.Close();
        }
    }
}
