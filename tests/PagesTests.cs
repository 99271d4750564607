using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BuildDevelop;
using BuildDevelop.Mineral;
using BuildLandBusiness;
using BuildLandBusiness.LAND_DEVEL;
using NPOI.HSSF.UserModel;
using Xunit;

namespace LandReport.Tests
{
    public class PagesTests
    {
        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        static T Show<T>(T page) where T : Form
        {
            page.Show();
            Application.DoEvents();
            return page;
        }

        // Answers the modal windows `act` opens: the 导出Excl dialog gets `excelPath` and exports, a message box is answered "Yes".
        // Returns the messages shown.
        static List<string> Robot(Action act, string excelPath = null)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (f is ExportExcl && f.Visible && excelPath != null)
                    {
                        Find<TextBox>(f, "tbDbPath").Text = excelPath;
                        excelPath = null;
                        f.BeginInvoke(new Action(Find<Button>(f, "btnExportDb").PerformClick));
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return said;
        }

        static void ClickCell(DataGridView grid, string column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        // Exports through the page's 导出Excl button and returns the sheet's rows as text.
        static List<string[]> Export(Form page, string button, string caption)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.Equal(new[] { "导出成功！" }, Robot(Find<Button>(page, button).PerformClick, Path.Combine(dir, "测试项目")));
            using (var fs = File.OpenRead(Path.Combine(dir, "测试项目" + caption + ".xls")))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r))
                    .Select(r => r == null ? new string[0] : r.Cells.Select(c => c.ToString()).Reverse().SkipWhile(c => c == "").Reverse().ToArray()).ToList();
            }
        }

        static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        [Fact]
        public void ProjectInfoRowsAreAddedSavedDeletedAndExported()
        {
            string proId = NewId();
            var page = Show(new ProLand_Info(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Info");
            Assert.Equal(0, grid.Rows.Count);
            Find<Button>(page, "btnAdd").PerformClick();
            Find<Button>(page, "btnAdd").PerformClick();
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new ProLand_Info(proId));
            grid = Find<DataGridView>(page, "dgvLand_Info");
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Sort"].Value.ToString()));
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Robot(() => ClickCell(grid, "colDo", 1)));
            Assert.Equal(1, new Land_Info().GetData(proId).Rows.Count);

            var rows = Export(page, "btnExcl", "基本信息表");
            Assert.Equal("基本信息表", rows[0][0]);
            Assert.Equal(new[] { "序号" }, rows[1]);
            Assert.Equal(new[] { "1" }, rows[2]);
            page.Close();
        }

        [Fact]
        public void LevellingWorksAreAddedTotalledSavedAndExported()
        {
            string proId = NewId();
            var page = Show(new Land_Neta_Pro(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Neta");
            Assert.Equal(new[] { "小计" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_Type"].Value.ToString()));
            var type = Find<ComboBox>(page, "cbmPro_Type");
            for (int i = 0; i < 2; i++)
            {
                type.SelectedIndex = i;
                Find<TextBox>(page, "txtArea").Text = "10";
                Find<TextBox>(page, "txtMoney").Text = (5 * (i + 1)).ToString();
                Find<Button>(page, "btnAdd").PerformClick();
            }
            Assert.Equal("20", grid.Rows[2].Cells["Pro_Area"].Value.ToString());
            Assert.Equal("15", grid.Rows[2].Cells["Pro_Money"].Value.ToString());
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new Land_Neta_Pro(proId));
            grid = Find<DataGridView>(page, "dgvLand_Neta");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("1", grid.Rows[1].Cells["Pro_MJTZ"].Value.ToString());
            Assert.Equal("15", grid.Rows[2].Cells["Pro_Money"].Value.ToString());
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Robot(() => ClickCell(grid, "colDo", 0)));
            Assert.Equal("10", grid.Rows[1].Cells["Pro_Money"].Value.ToString());
            Assert.Equal(1, new Land_NetaServices().GetData(proId).Rows.Count);

            var rows = Export(page, "button1", "土地平整工程");
            Assert.Equal(new[] { "工程类别", "面积（亩）", "工程施工费（万元）", "亩均投资（万元/亩）" }, rows[1]);
            Assert.Equal("10", rows[2][2]);
            Assert.Equal("小计", rows[3][0]);
            page.Close();
        }

        static void WorksAreAddedSavedAndExported(Func<string, BaseForm> open, string caption, string unit)
        {
            string proId = NewId();
            var page = Show(open(proId));
            var grid = Find<DataGridView>(page, "dgvWater");
            Assert.Equal(1, grid.Rows.Count);
            Find<TextBox>(page, "txtPro_Num").Text = "2";
            Find<TextBox>(page, "txtPro_Money").Text = "4";
            Assert.Equal("2万元/" + unit, Find<TextBox>(page, "txtPro_TZ").Text);
            Find<Button>(page, "btnAdd").PerformClick();
            Assert.Equal("4", grid.Rows[1].Cells["Pro_Money"].Value.ToString());
            Assert.True(page.SaveData());
            page.Close();

            page = Show(open(proId));
            grid = Find<DataGridView>(page, "dgvWater");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("2万元/" + unit, grid.Rows[0].Cells["Pro_TZ"].Value.ToString());
            Assert.Equal("4", grid.Rows[1].Cells["Pro_Money"].Value.ToString());

            var rows = Export(page, "btnExcl", caption);
            Assert.Equal(caption, rows[0][0]);
            Assert.Equal("2万元/" + unit, rows[2].Last());
            Assert.Equal("小计", rows[3][0]);
            page.Close();
        }

        [Fact]
        public void IrrigationWorksAreAddedSavedAndExported()
        {
            WorksAreAddedSavedAndExported(id => new Land_Water(id), "农田水利工程", "千米");
        }

        [Fact]
        public void FieldRoadWorksAreAddedSavedAndExported()
        {
            WorksAreAddedSavedAndExported(id => new TJ_Neta(id), "田间道路工程", "千米");
        }

        [Fact]
        public void AdjustmentTableIsTotalledSavedAndExported()
        {
            string proId = NewId();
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
            Assert.Equal("3.5", total.Cells["Adjust_Top"].Value.ToString());
            Assert.Equal("2", total.Cells["Adjust_Last"].Value.ToString());
            Assert.Equal(9, new landAdjust().GetData(proId).Rows.Count);

            Assert.Equal("水田", grid.Rows[0].Cells["Third_Type"].Value.ToString());
            var rows = Export(page, "btnExcl", "项目区土地利用调整情况表");
            Assert.Equal(new[] { "一级类", "二级类", "三级类", "整理前", "整理后", "面积增减（+、-）" }, rows[2]);
            Assert.Equal(new[] { "农用地", "耕地", "水田", "3.5" }, rows[3]);
            Assert.Equal("总计", rows.Last()[0]);
            page.Close();
        }

        [Fact]
        public void UntouchedLandTableIsTotalledSavedAndExported()
        {
            string proId = NewId();
            var page = Show(new Land_Type_Info(proId));
            var grid = Find<DataGridView>(page, "dgvLand_Type");
            grid.Rows[0].Cells["Area"].Value = 1.25;
            Assert.True(page.SaveData());
            page.Close();

            page = Show(new Land_Type_Info(proId));
            grid = Find<DataGridView>(page, "dgvLand_Type");
            Assert.Equal("1.25", grid.Rows[0].Cells["Area"].Value.ToString());
            Assert.Equal("1.25", grid.Rows[grid.Rows.Count - 1].Cells["Area"].Value.ToString());

            var rows = Export(page, "btnExcl", "项目区不参与整理地类明细表");
            Assert.Equal("1.25", rows[3][3]);
            Assert.Equal("合计", rows.Last()[0]);
            page.Close();
        }

        [Fact]
        public void LandAssetInfoIsSavedAndReadBack()
        {
            string proId = NewId();
            var tran = SysParams.AccessConnection(true);
            new UT_LAND_PRP().InsertData(proId, "资产项目", "510100", tran);
            tran.Close(true);
            var page = new LAND_Prp_InFo(proId);
            Find<TextBox>(page, "CtnCode").Text = "510104";
            Assert.True(page.SaveData());

            page = new LAND_Prp_InFo(proId);
            Assert.Equal("资产项目", Find<TextBox>(page, "Pro_Name").Text);
            Assert.Equal("510104", Find<TextBox>(page, "CtnCode").Text);
        }

        [Fact]
        public void GeologicHazardInfoIsSavedAndReadBack()
        {
            string proId = NewId();
            var tran = SysParams.AccessConnection(true);
            new UT_GEOLOGIC_HD().InsertData(proId, "地灾项目", "510100", tran);
            tran.Close(true);
            var page = new Geologic_HD_InFo(proId);
            Assert.NotEqual("", Find<TextBox>(page, "DataTime").Text);
            Find<TextBox>(page, "Pro_Name").Text = "地灾项目二";
            Assert.True(page.SaveData());

            page = new Geologic_HD_InFo(proId);
            Assert.Equal("地灾项目二", Find<TextBox>(page, "Pro_Name").Text);
            Assert.Equal("510100", Find<TextBox>(page, "CtnCode").Text);
        }

        [Fact]
        public void MineralReportInfoIsSavedAndReadBack()
        {
            string proId = NewId();
            var tran = SysParams.AccessConnection(true);
            new UT_Mineral().InsertData(proId, "储量报告", "510100", tran);
            tran.Close(true);
            var page = new MineralInfo(proId);
            Find<TextBox>(page, "Ctn_Code").Text = "510107";
            Assert.True(page.SaveData());

            page = new MineralInfo(proId);
            Assert.Equal("储量报告", Find<TextBox>(page, "report_name").Text);
            Assert.Equal("510107", new UT_Mineral().GetData(proId).Rows[0]["Ctn_Code"].ToString());
        }
    }
}
