/*
 * Drives the project detail pages through their own controls. Each test opens a page for a new
 * project id, edits its grid or text boxes, saves, and reopens the page to check what was stored.
 * It then exports through the page's ExportExcl dialog and reads the written .xls back with NPOI.
 * Show, Export, Rows and Merged are the helpers the tests share, and Export relies on Answer to
 * reply Yes to the message boxes. Because every project id is a fresh Guid, row counts taken
 * through the services only see rows the test itself wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BuildDevelop;
using BuildDevelop.Mineral;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using Xunit;
using static LandReport.Tests.Dialogs;

namespace LandReport.Tests
{
    public class PagesTests
    {
        /// <summary>
        /// Pumps the message queue once after showing, so work the page posted while loading has
        /// run before the test reads its controls; returns the same page so the call can wrap a
        /// constructor.
        /// </summary>
        static T Show<T>(T page) where T : Form
        {
            page.Show();
            Application.DoEvents();
            return page;
        }

        // Exports through the page's button and its 导出Excl dialog; returns the sheet written.
        static ISheet Export(Form page, string button, string caption)
        {
            // The dialog is given this prefix as its path, and the workbook is later opened at
            // prefix + caption + ".xls", so the caption must match the file name the page uses.
            string prefix = TempFile("");
            Form dialog = null;
            // The callback takes only the first visible ExportExcl form (dialog stays set
            // afterwards), fills its path and posts the export click with BeginInvoke, so the
            // click runs from the message loop after the dialog is up rather than inside the
            // callback; the one message expected is the success notice.
            Assert.Equal(new[] { "导出成功！" }, Answer(Find<Button>(page, button).PerformClick, DialogResult.Yes, f =>
            {
                if (!(f is ExportExcl) || !f.Visible || dialog != null) return;
                dialog = f;
                Find<TextBox>(f, "tbDbPath").Text = prefix;
                f.BeginInvoke(new Action(Find<Button>(f, "btnExportDb").PerformClick));
            }));
            // A full progress bar shows that the export ran to its end and did not stop part way.
            Assert.Equal(100, Find<ProgressBar>(dialog, "pbTotal").Value);
            // HSSFWorkbook reads the whole stream when it is built, so the sheet stays usable
            // after the using block closes the file.
            using (var fs = File.OpenRead(prefix + caption + ".xls")) return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        /// <summary>
        /// Turns each sheet row into its cell texts with trailing empty cells trimmed, e.g.
        /// "小计","","" gives ["小计"]; a row that does not exist becomes an empty array, so list index
        /// r is still sheet row r.
        /// </summary>
        static List<string[]> Rows(ISheet sheet)
        {
            return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r))
                .Select(r => r == null ? new string[0] : r.Cells.Select(c => c.ToString()).Reverse().SkipWhile(c => c == "").Reverse().ToArray()).ToList();
        }

        /// <summary>
        /// Region addresses such as "A1:D1", sorted as strings so the result does not depend on the
        /// order the exporter added them; in this order "A16:A18" comes before "A2:C2".
        /// </summary>
        static string[] Merged(ISheet sheet)
        {
            return Enumerable.Range(0, sheet.NumMergedRegions).Select(i => sheet.GetMergedRegion(i).FormatAsString()).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// The six rows checked first come from the page's template; the stored count of zero shows
        /// they are not written to Land_Info until SaveData.
        /// </summary>
        [Fact]
        public void ProjectInfoItemsComeFromTheTemplateAndAreSavedDeletedAndExported()
        {
            string proId = Guid.NewGuid().ToString();
            var page = Show(new ProLand_Info(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Info");
            Assert.Equal(new[] { "项目位置", "建设规模（亩）", "新增耕地面积（亩）", "总投资（万元）", "资金来源", "建设工期" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_Name"].Value.ToString()));
            Assert.Equal(0, new Land_Info().GetData(proId).Rows.Count);
            grid.Rows[0].Cells["Pro_Value"].Value = "锦江区三圣乡";
            // Adding a row marks the page as changed before anything is typed.
            Find<Button>(page, "btnAdd").PerformClick();
            Assert.True(page.IsChangeData);
            foreach (var typed in new[] { ("Pro_Name", "联系人"), ("Pro_Value", "张三") })
            {
                // Text goes in through BeginEdit and the editing control, as typing would, rather
                // than through Value; row 6 is the row just added after the six template rows.
                grid.CurrentCell = grid.Rows[6].Cells[typed.Item1];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = typed.Item2;
            }
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new ProLand_Info(proId));
            grid = Find<DataGridView>(page, "dgvLand_Info");
            // After reopening, the seven saved items come back numbered 1 to 7 in Sort.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Sort"].Value.ToString()));
            Assert.Equal("锦江区三圣乡", grid.Rows[0].Cells["Pro_Value"].Value);
            Assert.Equal(new object[] { "联系人", "张三" }, new[] { grid.Rows[6].Cells["Pro_Name"].Value, grid.Rows[6].Cells["Pro_Value"].Value });
            // Descending Sort puts the added item (Sort 7) at row 0, so clicking colDo there
            // deletes 联系人; the stored count drops to 6 straight away, without SaveData.
            grid.Sort(grid.Columns["Sort"], ListSortDirection.Descending);
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Answer(() => ClickCell(grid, "colDo", 0), DialogResult.Yes));
            Assert.Equal(6, new Land_Info().GetData(proId).Rows.Count);
            Assert.DoesNotContain("联系人", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_Name"].Value));
            // Ascending order is restored before exporting, and the exported row 2 is item 1.
            grid.Sort(grid.Columns["Sort"], ListSortDirection.Ascending);

            // The sheet holds a title row, then a header row, then one row per item.
            var rows = Rows(Export(page, "btnExcl", "基本信息表"));
            Assert.Equal("基本信息表", rows[0][0]);
            Assert.Equal(new[] { "序号", "基本信息项", "内容" }, rows[1]);
            Assert.Equal(new[] { "1", "项目位置", "锦江区三圣乡" }, rows[2]);
            page.Close();
        }

        /// <summary>
        /// The grid starts with only the 小计 subtotal row. Each add puts a data row above it, so
        /// after two adds the subtotal is row 2.
        /// </summary>
        [Fact]
        public void LevellingWorksAreAddedTotalledSavedAndExported()
        {
            string proId = Guid.NewGuid().ToString();
            var page = Show(new Land_Neta_Pro(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Neta");
            Assert.Equal(new[] { "小计" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_Type"].Value.ToString()));
            var type = Find<ComboBox>(page, "cbmPro_Type");
            // Pass 0 adds area 10 and money 5, pass 1 adds area 10 and money 10, so the subtotal
            // is 20 area and 15 money.
            for (int i = 0; i < 2; i++)
            {
                type.SelectedIndex = i;
                Find<TextBox>(page, "txtArea").Text = "10";
                Find<TextBox>(page, "txtMoney").Text = (5 * (i + 1)).ToString();
                Find<Button>(page, "btnAdd").PerformClick();
            }
            Assert.Equal("20", grid.Rows[2].Cells["Pro_Area"].Value.ToString());
            Assert.Equal("15", grid.Rows[2].Cells["Pro_Money"].Value.ToString());
            // Data rows stay editable; the subtotal row is read-only.
            Assert.Equal(new[] { false, false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.ReadOnly));
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new Land_Neta_Pro(proId));
            grid = Find<DataGridView>(page, "dgvLand_Neta");
            Assert.Equal(3, grid.Rows.Count);
            // Pro_MJTZ is money per area: row 1 is 10 / 10 = 1.
            Assert.Equal("1", grid.Rows[1].Cells["Pro_MJTZ"].Value.ToString());
            Assert.Equal("15", grid.Rows[2].Cells["Pro_Money"].Value.ToString());
            // Editing row 0's area to 2.5 and ending the edit recomputes that row, 5 / 2.5 = 2,
            // and the subtotal area, 2.5 + 10 = 12.5.
            grid.CurrentCell = grid.Rows[0].Cells["Pro_Area"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "2.5";
            grid.EndEdit();
            Assert.Equal(new[] { "2", "12.5" }, new[] { grid.Rows[0].Cells["Pro_MJTZ"].Value.ToString(), grid.Rows[2].Cells["Pro_Area"].Value.ToString() });
            Assert.True(page.SaveData());
            // Only the two data rows are stored; the subtotal is not.
            Assert.Equal(2, new Land_NetaServices().GetData(proId).Rows.Count);
            // Deleting row 0 leaves the money-10 row, so the subtotal now shows 10, and the stored
            // rows drop to 1 at once.
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Answer(() => ClickCell(grid, "colDo", 0), DialogResult.Yes));
            Assert.Equal("10", grid.Rows[1].Cells["Pro_Money"].Value.ToString());
            Assert.Equal(1, new Land_NetaServices().GetData(proId).Rows.Count);

            // On this page the export button is named button1.
            var sheet = Export(page, "button1", "土地平整工程");
            var rows = Rows(sheet);
            Assert.Equal(new[] { "工程类别", "面积（亩）", "工程施工费（万元）", "亩均投资（万元/亩）" }, rows[1]);
            // rows[2] is the remaining data row; its third cell is the money, 10.
            Assert.Equal("10", rows[2][2]);
            Assert.Equal("小计", rows[3][0]);
            // Only the title is merged, across the four columns A to D.
            Assert.Equal(new[] { "A1:D1" }, Merged(sheet));
            ICell title = sheet.GetRow(0).GetCell(0);
            // Styles checked: a 20-point bold title, body text not bold, thin borders on the
            // subtotal row, and the type column aligned left.
            Assert.Equal(20, title.CellStyle.GetFont(sheet.Workbook).FontHeightInPoints);
            Assert.True(title.CellStyle.GetFont(sheet.Workbook).IsBold);
            Assert.False(sheet.GetRow(2).GetCell(0).CellStyle.GetFont(sheet.Workbook).IsBold);
            Assert.Equal(BorderStyle.Thin, sheet.GetRow(3).GetCell(3).CellStyle.BorderBottom);
            Assert.Equal(HorizontalAlignment.Left, sheet.GetRow(2).GetCell(1).CellStyle.Alignment);
            page.Close();
        }

        /// <summary>
        /// The same steps run on two pages that use the same dgvWater layout and control names;
        /// only the constructor and the export caption differ.
        /// </summary>
        [Fact]
        public void IrrigationAndFieldRoadWorksAreAddedSavedAndExported()
        {
            foreach (var p in new (Func<string, BaseForm> open, string caption)[] { (id => new Land_Water(id), "农田水利工程"), (id => new TJ_Neta(id), "田间道路工程") })
            {
                string proId = Guid.NewGuid().ToString();
                var page = Show(p.open(proId));
                var grid = Find<DataGridView>(page, "dgvWater");
                // A new page shows a single row, which becomes row 1 once an item is added above
                // it.
                Assert.Equal(1, grid.Rows.Count);
                // Typing a quantity of 2 and money of 4 fills the per-unit box with 4 / 2 = 2 and
                // the unit text before Add is pressed.
                Find<TextBox>(page, "txtPro_Num").Text = "2";
                Find<TextBox>(page, "txtPro_Money").Text = "4";
                Assert.Equal("2万元/千米", Find<TextBox>(page, "txtPro_TZ").Text);
                Find<Button>(page, "btnAdd").PerformClick();
                // Row 1 is the subtotal, equal to the single item's money of 4.
                Assert.Equal("4", grid.Rows[1].Cells["Pro_Money"].Value.ToString());
                Assert.True(page.SaveData());
                page.Close();

                page = Show(p.open(proId));
                grid = Find<DataGridView>(page, "dgvWater");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("2万元/千米", grid.Rows[0].Cells["Pro_TZ"].Value.ToString());
                Assert.Equal("4", grid.Rows[1].Cells["Pro_Money"].Value.ToString());

                var sheet = Export(page, "btnExcl", p.caption);
                var rows = Rows(sheet);
                Assert.Equal(p.caption, rows[0][0]);
                Assert.Equal("2万元/千米", rows[2].Last());
                // In the sheet, row 3 is the subtotal: its label sits in column A and its money in
                // column F.
                Assert.Equal(new[] { "小计", "4" }, new[] { rows[3][0], rows[3][5] });
                // Besides the title across A to G, the subtotal label is merged across A to C in
                // sheet row 4.
                Assert.Equal(new[] { "A1:G1", "A4:C4" }, Merged(sheet));
                page.Close();
            }
        }

        /// <summary>
        /// Land_Adjuest ends its grid with a 总计 row. Values are set straight into cells, without an
        /// edit session.
        /// </summary>
        [Fact]
        public void AdjustmentTableIsTotalledSavedAndExported()
        {
            string proId = Guid.NewGuid().ToString();
            var page = Show(new Land_Adjuest(proId));
            var grid = Find<DataGridView>(page, "dgvAdjuest");
            Assert.Equal("总计", grid.Rows[grid.Rows.Count - 1].Cells["Frist_Type"].Value.ToString());
            grid.Rows[0].Cells["Adjust_Top"].Value = 3.5;
            grid.Rows[1].Cells["Adjust_Last"].Value = 2;
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new Land_Adjuest(proId));
            grid = Find<DataGridView>(page, "dgvAdjuest");
            var total = grid.Rows[grid.Rows.Count - 1];
            // After reopening, the total shows the column sums: 3.5 before, from row 0 only, and 2
            // after, from row 1 only.
            Assert.Equal("3.5", total.Cells["Adjust_Top"].Value.ToString());
            Assert.Equal("2", total.Cells["Adjust_Last"].Value.ToString());
            // Nine rows are stored for the project.
            Assert.Equal(9, new landAdjust().GetData(proId).Rows.Count);

            Assert.Equal(new[] { "水田", "水浇地", "旱地" }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells["Third_Type"].Value.ToString()));
            var sheet = Export(page, "btnExcl", "项目区土地利用调整情况表");
            var rows = Rows(sheet);
            // Merged header cells repeat their text in every cell they cover, so the two header
            // rows show each group name several times; Merged confirms D2:E2 and F2:F3.
            Assert.Equal(new[] { "土地分类", "土地分类", "土地分类", "幅员面积", "幅员面积", "面积增减（+、-）" }, rows[1]);
            Assert.Equal(new[] { "一级类", "二级类", "三级类", "整理前", "整理后", "面积增减（+、-）" }, rows[2]);
            // The empty after and change cells of the first data row are trimmed away, leaving
            // only the area-before value.
            Assert.Equal(new[] { "农用地", "耕地", "水田", "3.5" }, rows[3]);
            Assert.Equal("总计", rows.Last()[0]);
            // The list is in string order, matching Merged.
            Assert.Equal(new[] { "A1:F1", "A16:A18", "A19:A21", "A2:C2", "A22:C22", "A4:A15", "B10:B11", "B12:B14", "B15:C15", "B16:B17", "B18:C18",
                "B19:B20", "B21:C21", "B4:B7", "B8:B9", "D2:E2", "F2:F3" }, Merged(sheet));
            // Area cells are centred, unlike the left-aligned text of the levelling sheet.
            Assert.Equal(HorizontalAlignment.Center, sheet.GetRow(4).GetCell(3).CellStyle.Alignment);
            page.Close();
        }

        /// <summary>
        /// An area set in row 0 must reappear after saving, both in that row and in the 总计 row.
        /// </summary>
        [Fact]
        public void UntouchedLandTableIsTotalledSavedAndExported()
        {
            string proId = Guid.NewGuid().ToString();
            var page = Show(new Land_Type_Info(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Type");
            grid.Rows[0].Cells["Area"].Value = 1.25;
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new Land_Type_Info(proId));
            grid = Find<DataGridView>(page, "dgvLand_Type");
            Assert.Equal("1.25", grid.Rows[0].Cells["Area"].Value.ToString());
            Assert.Equal("1.25", grid.Rows[grid.Rows.Count - 1].Cells["Area"].Value.ToString());
            // Four rows are stored for the project.
            Assert.Equal(4, new land_type().GetData(proId).Rows.Count);

            var sheet = Export(page, "btnExcl", "项目区不参与整理地类明细表");
            var rows = Rows(sheet);
            Assert.Equal(new[] { "土地分类", "土地分类", "土地分类", "不参与整理面积", "备注" }, rows[1]);
            // rows[3] is the first data row; column D holds its untouched area.
            Assert.Equal("1.25", rows[3][3]);
            Assert.Equal("总计", rows.Last()[0]);
            Assert.Equal(new[] { "A1:E1", "A2:C2", "A4:A6", "A8:C8", "B4:B5", "D2:D3", "E2:E3" }, Merged(sheet));
            page.Close();
        }

        /// <summary>
        /// Three info pages, for business types 10, 11 and 23, are checked with each page's own
        /// control names for the project name and the region code. These pages are opened without
        /// Show.
        /// </summary>
        [Fact]
        public void InfoPagesOf10And11And23AreSavedAndReadBack()
        {
            foreach (var p in new (string type, Func<string, BaseForm> open, string name, string code)[] {
                ("1001", id => new LAND_Prp_InFo(id), "Pro_Name", "CtnCode"), ("1102", id => new Geologic_HD_InFo(id), "Pro_Name", "CtnCode"),
                ("2301", id => new MineralInfo(id), "report_name", "Ctn_Code") })
            {
                // NewProject creates a project of the given type with this name.
                string name = "信息" + Guid.NewGuid().ToString("N"), proId = NewProject(p.type, name);
                var page = p.open(proId);
                // Of the three, only the geologic page fills its date box on opening.
                if (page is Geologic_HD_InFo) Assert.NotEqual("", Find<TextBox>(page, "DataTime").Text);
                Assert.True(Find<TextBox>(page, p.name).ReadOnly);
                // The name box is read-only. Text forced into it is not saved: after reopening,
                // the box shows the project's own name.
                Find<TextBox>(page, p.name).Text = "不由页面改名";
                Find<TextBox>(page, p.code).Text = "510107";
                Assert.True(page.SaveData());

                page = p.open(proId);
                Assert.Equal(name, Find<TextBox>(page, p.name).Text);
                Assert.Equal("510107", Find<TextBox>(page, p.code).Text);
            }
        }
    }
}
