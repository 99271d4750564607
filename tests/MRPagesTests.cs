/*
 * Tests the mining pages. MR_InFo saves its basic fields and loads them again; LAND_TK_COORD
 * imports points from .txt and .xml files, edits them and deletes one through its grid; LAND_MRSPE
 * imports red-line plots from .txt and .xls files, which then show up in the tree of
 * lAND_MRMainWindow and on LAND_HXFW_COORD. The Import helper drives the real open-file dialog
 * through Answer. Files with duplicate plot names or badly formed coordinates are refused and
 * leave the stored plots unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BuildDevelop;
using BuildDevelop.lAND_MR;
using BuildLandBusiness;
using NPOI.HSSF.UserModel;
using Xunit;
using static LandReport.Tests.Dialogs;

namespace LandReport.Tests
{
    public class MRPagesTests
    {
        /// <summary>
        /// Plot file header with zone band 35 and precision 0.001.
        /// </summary>
        const string Head = "[属性描述]\n坐标系=2000国家大地坐标系\n几度分带=3\n投影类型=高斯克吕格\n计量单位=米\n带号=35\n精度=0.001\n转换参数=,,,,,,\n[地块坐标]\n";
        /// <summary>
        /// Four corners plus the closing point, five point lines, matching the leading 5.
        /// </summary>
        const string Plot1 = "5,0.9801,1,红线地块一,面,H48G001001,建设用地,,@\nJ1,1,3300000.000,35500000.000\nJ2,1,3300000.000,35500100.000\nJ3,1,3300098.010,35500100.000\nJ4,1,3300098.010,35500000.000\nJ1,1,3300000.000,35500000.000\n";
        /// <summary>
        /// Three corners plus the closing point, four point lines.
        /// </summary>
        const string Plot2 = "4,0.5000,2,红线地块二,面,H48G001001,建设用地,,@\nJ1,1,3300200.000,35500200.000\nJ2,1,3300200.000,35500300.000\nJ3,1,3300250.000,35500300.000\nJ1,1,3300200.000,35500200.000\n";
        const string TkTxt = "[探矿权报盘]\n矿区范围拐点坐标与标高的总行数=5\n1=1,3300000.00,35500000.00\n2=2,3300000.00,35500100.00\n3=3,3300100.00,35500100.00\n4=4,3300100.00,35500000.00\n5=标高,1200,800,1,1\n";
        /// <summary>
        /// The XML field form of the four corners, followed by zero elevation values.
        /// </summary>
        const string TkCoord = "1,4,3300000,35500000,3300000,35500100,3300100,35500100,3300100,35500000,0,0,0";

        /// <summary>
        /// Builds an .xls file holding the same data: attribute rows with zone band 36, different
        /// from the text header's 35 so the tests can tell which import was stored, then the plots.
        /// A line containing @ goes into a single cell; point lines are split one value per cell;
        /// every cell holds text.
        /// </summary>
        static string Xls(string plots)
        {
            var wb = new HSSFWorkbook();
            var sh = wb.CreateSheet("Sheet1");
            var rows = new List<string[]> {
                new[] { "[属性描述]" },
                new[] { "格式版本号", "1.0", "数据产生单位", "测试单位", "数据产生日期", "2024-01-01", "坐标系", "2000国家大地坐标系", "几度分带", "3" },
                new[] { "投影类型", "高斯克吕格", "计量单位", "米", "带号", "36", "精度", "0.001", "转换参数", "0|0|0|0|0|0|0" },
                new[] { "[地块坐标]" } };
            foreach (string line in plots.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                rows.Add(line.Contains("@") ? new[] { line } : line.Split(','));
            for (int r = 0; r < rows.Count; r++)
            {
                var row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            string path = TempFile(".xls");
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>
        /// Returns every nested control depth-first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in All(k)) yield return x;
            }
        }

        //点导入按钮，在 Mono 的打开文件对话框中输入 file 并打开，返回弹出的提示
        static List<string> Import(Button import, string file)
        {
            // Yes answers the import's message boxes; every other form, here the file dialog, goes
            // to the callback.
            return Answer(import.PerformClick, DialogResult.Yes, f =>
            {
                // The file name box is the control whose type is exactly ComboBox with the
                // DropDown style.
                var name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null || !f.Visible || file == null) return;
                name.Text = file;
                // Clearing file makes later timer ticks on the same dialog do nothing, so the name
                // is typed and Open clicked only once.
                file = null;
                All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void BasicInfoIsSavedAndReadBack()
        {
            // A GUID makes the name unique, so the StartsWith check below matches this project.
            string proId = NewProject("0902", "压覆测试" + Guid.NewGuid().ToString("N"));
            var page = new MR_InFo(proId);
            Find<TextBox>(page, "CtnCode").Text = "510104";
            Assert.True(page.SaveData());

            var again = new MR_InFo(proId);
            Assert.Equal("510104", Find<TextBox>(again, "CtnCode").Text);
            Assert.StartsWith("压覆测试", Find<TextBox>(again, "Pro_Name").Text);
            // The region code entered in the page is stored in the UT_LAND_MR row.
            Assert.Equal("510104", new UT_LAND_MR().GetData(proId).Rows[0]["CtnCode"].ToString());
        }

        [Fact]
        public void ImpactAreaPointsAreImportedEditedAndDeleted()
        {
            string proId = NewProject("0902");
            var page = new LAND_TK_COORD(proId);
            page.Show();
            var grid = Find<DataGridView>(page, "dgvPnt");
            var import = Find<Button>(page, "btnImport");

            Assert.Equal(new[] { "导入坐标成功！" }, Import(import, TempFile(".txt", TkTxt)));
            // The grid's empty new-row placeholder is not counted.
            Assert.Equal(5, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Equal("*", grid.Rows[4].Cells["PNT_NO"].Value.ToString());
            Assert.Equal("1", grid.Rows[4].Cells["KT_TYPE"].Value.ToString());

            string xml = TempFile(".xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><ROOT><DATA><NA_AREA_COORDINATE>" + TkCoord + "</NA_AREA_COORDINATE></DATA></ROOT>");
            Assert.Equal(new[] { "导入坐标成功！" }, Import(import, xml));
            // The grid shows the coordinate with seven decimals.
            Assert.Equal("3300000.0000000", grid.Rows[0].Cells["X_COORD"].Value.ToString());
            // The raw XML field text is stored unchanged in NA_AREA_COORDINATE.
            Assert.Equal(TkCoord, new UT_LAND_MR().GetData(proId).Rows[0]["NA_AREA_COORDINATE"].ToString());

            grid.Rows[0].Cells["X_COORD"].Value = "3300001.5000000";
            Assert.True(page.SaveData());
            Assert.Equal("3300001.5000000", new UT_LAND_MR().Get_TKPntDate(proId).Rows[0]["X_COORD"].ToString());

            // The delete cell asks for confirmation; Yes removes the point, leaving four.
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Answer(() => ClickCell(grid, "colDo", 1), DialogResult.Yes));
            Assert.Equal(4, new UT_LAND_MR().Get_TKPntDate(proId).Rows.Count);
            Assert.True(new UT_LAND_MR().GetPntCount(proId));
            page.Close();
        }

        [Fact]
        public void RedLinePlotsAreImportedFromTxtAndXlsAndBadFilesRefused()
        {
            string proId = NewProject("0902");
            var window = new lAND_MRMainWindow("09");
            window.CreateTreeTop("09", proId);
            var page = new LAND_MRSPE(proId);
            page.Show();
            var import = Find<Button>(page, "btnImport");
            // The red-line node is looked up again on each call, so each check sees the tree as it
            // is after the latest import.
            Func<TreeNode> redLine = () => Find<TreeView>(window, "tvButtom").Nodes.Cast<TreeNode>().Single(n => n.Name == "rootNode")
                .Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "LAND_MRSPE");

            // The same plot twice in one file is refused, and no red-line range is recorded.
            Assert.Equal(new[] { "导入失败，导入文件中存在重复的地块名称！" }, Import(import, TempFile(".txt", Head + Plot1 + Plot1)));
            Assert.False(window.CheckHXFW());

            Assert.Equal(new[] { "导入地块成功" }, Import(import, TempFile(".txt", Head + Plot1 + Plot2)));
            Assert.Equal(new[] { "红线地块一", "红线地块二" }, redLine().Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(2, Find<DataGridView>(page, "dgvPlot").Rows.Count);
            Assert.Equal("2000国家大地坐标系", Find<TextBox>(page, "TX_COORD_SYS").Text);
            Assert.True(window.CheckHXFW());
            // TX_TERRAIN_NO comes from the header's zone band, stored as a long.
            Assert.Equal(35L, new UT_LAND_MR().GetSPEData(proId).Rows[0]["TX_TERRAIN_NO"]);

            // Importing the .xls replaces the earlier plots; the tree follows the file's order and
            // the band becomes 36.
            Assert.Equal(new[] { "导入地块成功" }, Import(import, Xls(Plot2 + Plot1)));
            Assert.Equal(36L, new UT_LAND_MR().GetSPEData(proId).Rows[0]["TX_TERRAIN_NO"]);
            Assert.Equal(new[] { "红线地块二", "红线地块一" }, redLine().Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The node's Tag holds text with the plot ID after the |.
            string plotId = ((string)redLine().Nodes[1].Tag).Split('|')[1];
            var plotPage = new LAND_HXFW_COORD(plotId);
            plotPage.Show();
            Assert.Equal("红线地块一", Find<TextBox>(plotPage, "NA_PLOT").Text);
            Assert.Equal(5, Find<DataGridView>(plotPage, "dgvPnt").Rows.Count);
            Assert.Equal(new[] { "J1", "J2", "J3", "J4", "J1" }, PlotHelper.GetPntData(plotId).Rows.Cast<DataRow>().Select(r => r["ID_BOUND"]));
            // The coordinate is shown as text with the three decimals of the source.
            Assert.Equal("3300098.010", Find<DataGridView>(plotPage, "dgvPnt").Rows[2].Cells["QT_X_COORDINATE"].Value.ToString());

            // An X value with too few digits before the decimal point is refused, in both .xls and
            // .txt form.
            Assert.Equal(new[] { "导入的文档中坐标格式不符合规范！" }, Import(import, Xls(Plot1.Replace("3300098.010", "330098.010"))));
            Assert.Equal(new[] { "导入的文档中坐标格式不符合规范！" }, Import(import, TempFile(".txt", Head + Plot1.Replace("3300098.010", "330098.010"))));
            // The refused files left the two earlier plots in place.
            Assert.Equal(2, PlotHelper.GetPlots(proId).Rows.Count);
            plotPage.Close();
            page.Close();
            window.Dispose();
        }
    }
}
