using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BuildDevelop;
using BuildLandBusiness;
using Xunit;

namespace LandReport.Tests
{
    public class WindowJobTests
    {
        readonly Pro_Info_Services proInfo = new Pro_Info_Services();

        // Runs `act`, answers each message box it opens with `answer`; returns their texts.
        static List<string> Answer(DialogResult answer, Action act)
        {
            var said = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        said.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return said;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        static int Rows(string table, string proId)
        {
            return CurrencyFunction.GetCurrentDataSql("select * from " + table + " where Pro_Id='" + proId + "'").Rows.Count;
        }

        List<string> said;

        // 新建项目：在对话框中输入名称并确定，said 为弹出的提示
        DialogProject NewProject(string subType, string type, string name)
        {
            var dlg = new DialogProject(null, subType, type);
            dlg.Show();
            dlg.Controls.Find("tbProName", true)[0].Text = name;
            said = Answer(DialogResult.OK, () => Click(dlg, "btnOk"));
            return dlg;
        }

        [Theory]
        [InlineData("06", "0601", "UT_LAND_DEVEL")]
        [InlineData("08", "0818", "UT_LAND_APPLICATION,UT_LAND_APPLICATION_CHILD")]
        [InlineData("09", "0902", "UT_LAND_MR")]
        [InlineData("10", "1001", "UT_LAND_PRP")]
        [InlineData("11", "1102", "UT_GEOLOGIC_HD")]
        [InlineData("23", "2301", "UT_Mineral")]
        public void NewProjectCreatesTheProjectAndTheRowsItsPagesRead(string type, string subType, string tables)
        {
            string name = "新建" + Guid.NewGuid().ToString("N");
            DialogProject dlg = NewProject(subType, type, name);

            Assert.Empty(said);
            DataRow pro = proInfo.GetDataByPro_Id(dlg.pro_ID).Rows[0];
            Assert.Equal(new[] { name, subType }, new[] { pro["Pro_Name"], pro["Business_Type"] });
            foreach (string table in tables.Split(','))
                Assert.Equal(1, Rows(table, dlg.pro_ID));
            Assert.False(dlg.Visible);
        }

        [Fact]
        public void NewProjectRefusesWhatRenameRefusesAndCancelCreatesNothing()
        {
            string name = "重名" + Guid.NewGuid().ToString("N");
            NewProject("1001", "10", name);

            DialogProject again = NewProject("1001", "10", name);
            Assert.Equal(new[] { "输入的名称与已经存在的名称冲突，请重新输入。" }, said);
            Assert.Null(again.pro_ID);
            Assert.Equal(1, new UT_Land_Devel_TableClass().SerachProInfo(name).Rows.Count);

            again.Controls.Find("tbProName", true)[0].Text = "土地'" + name;
            Assert.Equal(new[] { "不能包含非法字符！" }, Answer(DialogResult.OK, () => Click(again, "btnOk")));
            Click(again, "btnCancel");
            Assert.Null(again.pro_ID);
            Assert.Equal(0, new UT_Land_Devel_TableClass().SerachProInfo("土地'" + name).Rows.Count);
        }

        [Fact]
        public void ExportedPackageIsBroughtBackByImportAndReplacesTheSameProject()
        {
            string name = "导出" + Guid.NewGuid().ToString("N");
            string proId = NewProject("1001", "10", name).pro_ID;
            string files = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(files);
            File.WriteAllText(Path.Combine(files, "材料.pdf"), "pdf");
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            var export = new BuildDevelop.ExportMDB(proId, "1001");
            export.Show();
            export.Controls.Find("tbDbPath", true)[0].Text = folder;
            Assert.Equal(new[] { "数据导出成功！" }, Answer(DialogResult.OK, () => Click(export, "btnExportDb")));
            string zip = Path.Combine(folder, name + ".zip");
            Assert.True(File.Exists(zip));

            proInfo.DeleteAllData(proId);
            Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count + Rows("UT_LAND_PRP", proId));
            Assert.False(Directory.Exists(files));

            Func<DialogResult, List<string>> import = answer =>
            {
                var form = new BuildDevelop.ImportMDB(null, "10");
                form.Show();
                form.Controls.Find("tbDbPath", true)[0].Text = zip;
                return Answer(answer, () => Click(form, "btnImportDb"));
            };
            Assert.Equal(new[] { "数据导入成功" }, import(DialogResult.OK));
            Assert.Equal(name, proInfo.GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            Assert.Equal(1, Rows("UT_LAND_PRP", proId));
            Assert.Equal("pdf", File.ReadAllText(Path.Combine(files, "材料.pdf")));

            Assert.Equal(new[] { "该项目已存在,确定覆盖吗？", "数据导入成功" }, import(DialogResult.Yes));
            Assert.Equal(1, proInfo.GetDataByPro_Id(proId).Rows.Count);
            Assert.Equal(1, Rows("UT_LAND_PRP", proId));
        }

        [Fact]
        public void ImportRefusesAPackageOfAnotherVersion()
        {
            string name = "版本" + Guid.NewGuid().ToString("N");
            string proId = NewProject("2301", "23", name).pro_ID;
            string folder = Path.GetTempPath();
            var export = new BuildDevelop.ExportMDB(proId, "2301");
            export.Show();
            export.Controls.Find("tbDbPath", true)[0].Text = folder;
            Answer(DialogResult.OK, () => Click(export, "btnExportDb"));
            proInfo.DeleteAllData(proId);

            CurrencyFunction.RunSql("update VERSION_MANAGER set Version_Id='V2.0.0' where Business_Id='23'");
            try
            {
                var import = new BuildDevelop.ImportMDB(null, "23");
                import.Show();
                import.Controls.Find("tbDbPath", true)[0].Text = Path.Combine(folder, name + ".zip");
                Assert.Equal(new[] { "无法导入，因为版本不对，请确认版本后再导入！" }, Answer(DialogResult.OK, () => Click(import, "btnImportDb")));
                Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count);
            }
            finally
            {
                CurrencyFunction.RunSql("update VERSION_MANAGER set Version_Id='V1.0.0' where Business_Id='23'");
            }
        }

        // 土地资产审批主窗体，选中新建的项目
        LAND_PrpMainWindow Window10(string name, out string proId)
        {
            proId = NewProject("1001", "10", name).pro_ID;
            var window = new LAND_PrpMainWindow("10");
            window.Show();
            window.CreateTreeTop("10", proId);
            return window;
        }

        static void Invoke(Form window, string handler, params object[] args)
        {
            window.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ClickingTheProjectRootKeepsThePageAndTheExportMenu()
        {
            string proId;
            var window = Window10("根" + Guid.NewGuid().ToString("N"), out proId);
            Control plLeft = Field<Control>(window, "plLeft");
            TreeView tvButtom = Field<TreeView>(window, "tvButtom");
            Control page = plLeft.Controls[0];

            Assert.Empty(Answer(DialogResult.No, () => tvButtom.SelectedNode = tvButtom.Nodes.Find("rootNode", false)[0]));
            Assert.Same(page, plLeft.Controls[0]);
            Assert.True(Field<ToolStripMenuItem>(window, "tmDataExport").Enabled);
            Answer(DialogResult.Yes, window.Close);
        }

        [Fact]
        public void CancelReloadsThePageAndSwitchingPagesAsksToSaveTheEdit()
        {
            string name = "页面" + Guid.NewGuid().ToString("N"), proId;
            var window = Window10(name, out proId);
            Control plLeft = Field<Control>(window, "plLeft");
            Control proName = plLeft.Controls.Find("Pro_Name", true)[0];
            proName.Text = "取消的修改";
            Invoke(window, "tbCancel_Click");
            Assert.Equal(name, proName.Text);

            proName.Text = "保存的修改";
            TreeView tvButtom = Field<TreeView>(window, "tvButtom");
            TreeNode otherFiles = tvButtom.Nodes.Find("rootNode", false)[0].LastNode;
            Assert.Equal(new[] { "信息已经修改,需要保存吗！", "保存成功！" }, Answer(DialogResult.Yes, () => tvButtom.SelectedNode = otherFiles));
            Assert.Equal("保存的修改", new UT_LAND_PRP().GetData(proId).Rows[0]["Pro_Name"]);
            Assert.IsType<OtherFiles>(plLeft.Controls[0]);
            Answer(DialogResult.Yes, window.Close);
        }

        [Fact]
        public void RenameRefusesAUsedNameAndDeleteRemovesTheProject()
        {
            string used = "已用" + Guid.NewGuid().ToString("N"), proId;
            NewProject("1001", "10", used);
            var window = Window10("改名" + Guid.NewGuid().ToString("N"), out proId);
            TreeView tvTop = Field<TreeView>(window, "tvTop");

            Func<string, List<string>> rename = label =>
            {
                tvTop.Focus();
                Invoke(window, "tbEditName_Click");
                tvTop.Controls.OfType<TextBox>().First().Text = label;
                return Answer(DialogResult.Yes, () => tvTop.SelectedNode.EndEdit(false));
            };
            Assert.Equal(new[] { "是否确认更改为：" + used + "?", "输入的名称与已经存在的名称冲突，请重新输入。" }, rename(used));
            Assert.Equal(new[] { "是否确认更改为：新名" + used + "?" }, rename("新名" + used));
            Assert.Equal("新名" + used, proInfo.GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            Assert.Equal("新名" + used, new UT_LAND_PRP().GetData(proId).Rows[0]["Pro_Name"]);

            tvTop.Focus();
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Answer(DialogResult.Yes, () => Invoke(window, "tbDel_Click")));
            Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count + Rows("UT_LAND_PRP", proId));
            Assert.DoesNotContain(tvTop.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), n => (string)n.Tag == proId);
            Answer(DialogResult.Yes, window.Close);
        }

        [Fact]
        public void CheckNamesMissingMaterialsThenTheGroupShortOfItsNumberThenPasses()
        {
            bool noRegion = new SysTableClass().Get_sysCtn_Paramter().Rows.Count == 0;
            if (noRegion)
                new SysTableClass().Insert_sysCtn_Paramter(510104, "锦江区", "510104", "09");
            try
            {
                string proId = NewProject("0902", "09", "检查" + Guid.NewGuid().ToString("N")).pro_ID;
                var window = new lAND_MRMainWindow("09");
                window.Show();
                window.CreateTreeTop("09", proId);
                Func<string[], List<string>> upload = fileNos =>
                {
                    foreach (string no in fileNos)
                        CurrencyFunction.RunSql("insert into File_List (ID,Pro_Id,File_No) values ('" + Guid.NewGuid() + "','" + proId + "','" + no + "')");
                    return Answer(DialogResult.OK, () => Invoke(window, "tbCheck_Click"));
                };
                Func<string, string> named = no => "《" + SysTableClass.GetFileDictName(no) + "》";

                Assert.Equal(new[] { "该业务的必备材料" + string.Concat(new[] { "C0902001", "C0902002", "C0902003", "C0902006" }.Select(named)) + "未上传" }, upload(new string[0]));
                Assert.Equal(new[] { "该业务的必备材料" + string.Concat(new[] { "C0902005", "C0902007", "C0902008" }.Select(named)) + "必须上传其中2条附件" },
                    upload(new[] { "C0902001", "C0902002", "C0902003", "C0902006" }));
                Assert.Equal(new[] { "检查通过！" }, upload(new[] { "C0902005", "C0902008" }));
                Answer(DialogResult.Yes, window.Close);
            }
            finally
            {
                if (noRegion)
                    CurrencyFunction.RunSql("DELETE FROM sysCtn_Paramter");
            }
        }

        [Fact]
        public void RequiredMaterialWithoutAFileIsRed()
        {
            string proId = NewProject("0902", "09", "材料" + Guid.NewGuid().ToString("N")).pro_ID;
            CurrencyFunction.RunSql("insert into File_List (ID,Pro_Id,File_No) values ('" + Guid.NewGuid() + "','" + proId + "','C0902002')");
            var window = new Form();
            var page = new OtherFiles(proId, "09") { TopLevel = false };
            window.Controls.Add(page);
            window.Show();
            page.Show();
            var grid = (DataGridView)page.Controls.Find("dgvFileDict", true)[0];
            Func<string, Color> color = no => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colFile_No"].Value == no).DefaultCellStyle.ForeColor;

            Assert.Equal(Color.Red, color("C0902001"));
            Assert.NotEqual(Color.Red, color("C0902002"));
            Assert.NotEqual(Color.Red, color("C0902004"));
            window.Close();
        }

        [Fact]
        public void ExitAsksFirstAndTheNextWindowOpensInTheSavedState()
        {
            var window = new Mineral_MainWindow("23");
            window.Show();
            window.WindowState = FormWindowState.Normal;
            window.Bounds = new Rectangle(30, 40, 900, 650);

            Assert.Equal(new[] { "您确定退出本系统吗？" }, Answer(DialogResult.No, window.Close));
            Assert.True(window.Visible);
            Assert.Equal(new[] { "您确定退出本系统吗？" }, Answer(DialogResult.Yes, window.Close));
            Assert.False(window.Visible);

            var next = new Mineral_MainWindow("23");
            Assert.Equal(new Rectangle(30, 40, 900, 650), next.Bounds);
            Assert.Equal(FormWindowState.Normal, next.WindowState);
        }
    }
}
