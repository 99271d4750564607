/*
 * Exercises the main windows and their dialogs against the shipped database: creating projects,
 * exporting and re-importing a project package, and switching pages with save prompts. It also
 * covers cancel reloads, renaming and deleting from the project tree, the material check, the
 * attachment page, and exit with a saved window layout. Private controls and handlers are reached
 * by reflection, through Field here and Call, and Answer replies to the message boxes and collects
 * their texts. Window10 creates a type 1001 project and opens the type 10 window with it selected.
 */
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
using Mono.Data.Sqlite;
using Xunit;
using static LandReport.Tests.Dialogs;

namespace LandReport.Tests
{
    public class WindowJobTests
    {
        readonly Pro_Info_Services proInfo = new Pro_Info_Services();

        /// <summary>
        /// Looks the field up on the runtime type, public or not.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Counts the rows of the given table that belong to the project.
        /// </summary>
        static int Rows(string table, string proId)
        {
            return CurrencyFunction.GetCurrentDataSql("select * from " + table + " where Pro_Id='" + proId + "'").Rows.Count;
        }

        [Fact]
        public void NewProjectCreatesTheRowsItsPagesReadAndRefusesBadNames()
        {
            string name = "新建" + Guid.NewGuid().ToString("N");
            // Each entry holds a business type followed by the tables that NewProject must give
            // one row each.
            foreach (string[] type in new[] { new[] { "0601", "UT_LAND_DEVEL" }, new[] { "0818", "UT_LAND_APPLICATION", "UT_LAND_APPLICATION_CHILD" },
                new[] { "0902", "UT_LAND_MR" }, new[] { "1001", "UT_LAND_PRP" }, new[] { "1102", "UT_GEOLOGIC_HD" }, new[] { "2301", "UT_Mineral" } })
            {
                string proId = NewProject(type[0], name + type[0]);
                DataRow pro = proInfo.GetDataByPro_Id(proId).Rows[0];
                Assert.Equal(new[] { name + type[0], type[0] }, new[] { pro["Pro_Name"], pro["Business_Type"] });
                foreach (string table in type.Skip(1))
                    Assert.Equal(1, Rows(table, proId));
            }

            DialogProject again = new DialogProject(null, "1001", "10");
            again.Show();
            // Types a name into the open dialog and presses OK, returning the messages shown.
            Func<string, List<string>> ok = text => { Find<TextBox>(again, "tbProName").Text = text; return Answer(Find<Button>(again, "btnOk").PerformClick); };
            Assert.Equal(new[] { "输入的名称与已经存在的名称冲突，请重新输入。" }, ok(name + "1001"));
            // After the duplicate is refused, there is still only one project with that name.
            Assert.Equal(1, new UT_Land_Devel_TableClass().SerachProInfo(name + "1001").Rows.Count);
            // A name containing an apostrophe is refused.
            Assert.Equal(new[] { "不能包含非法字符！" }, ok("土地'" + name));
            Find<Button>(again, "btnCancel").PerformClick();
            // Cancel leaves no project id and stores nothing under the refused name.
            Assert.Null(again.pro_ID);
            Assert.Equal(0, new UT_Land_Devel_TableClass().SerachProInfo("土地'" + name).Rows.Count);
        }

        [Fact]
        public void ExportedPackageComesBackByImportReplacesTheProjectAndAnotherVersionIsRefused()
        {
            string name = "导出" + Guid.NewGuid().ToString("N");
            string proId = NewProject("1001", name);
            // An attachment under the startup File folder shows whether export and import carry
            // files along.
            string files = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(files);
            File.WriteAllText(Path.Combine(files, "材料.pdf"), "pdf");
            // The target folder's name contains an apostrophe and a space.
            string folder = Path.Combine(Path.GetTempPath(), "张三's " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            var export = new BuildDevelop.ExportMDB(proId, "1001");
            export.Show();
            Find<TextBox>(export, "tbDbPath").Text = folder;
            Assert.Equal(new[] { "数据导出成功！" }, Answer(Find<Button>(export, "btnExportDb").PerformClick));
            string zip = Path.Combine(folder, name + ".zip");
            Assert.True(File.Exists(zip));

            // Deleting the project removes its Pro_Info row, its UT_LAND_PRP row and its file
            // folder.
            proInfo.DeleteAllData(proId);
            Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count + Rows("UT_LAND_PRP", proId));
            Assert.False(Directory.Exists(files));

            Func<DialogResult, List<string>> import = answer =>
            {
                var form = new BuildDevelop.ImportMDB(null, "10");
                form.Show();
                Find<TextBox>(form, "tbDbPath").Text = zip;
                return Answer(Find<Button>(form, "btnImportDb").PerformClick, answer);
            };
            // With no such project present, import gives no overwrite prompt and brings back the
            // rows and the attachment.
            Assert.Equal(new[] { "数据导入成功" }, import(DialogResult.OK));
            Assert.Equal(name, proInfo.GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            Assert.Equal(1, Rows("UT_LAND_PRP", proId));
            Assert.Equal("pdf", File.ReadAllText(Path.Combine(files, "材料.pdf")));

            // With the project present, import asks before overwriting; answering Yes replaces it
            // and leaves one row in each table.
            Assert.Equal(new[] { "该项目已存在,确定覆盖吗？", "数据导入成功" }, import(DialogResult.Yes));
            Assert.Equal(1, proInfo.GetDataByPro_Id(proId).Rows.Count);
            Assert.Equal(1, Rows("UT_LAND_PRP", proId));

            proInfo.DeleteAllData(proId);
            string version = CurrencyFunction.GetCurrentDataSql("select Version_Id from VERSION_MANAGER where Business_Id='10'").Rows[0][0].ToString();
            // Changing the stored version for business 10 makes the package refused. The finally
            // block restores the version even if the checks fail.
            CurrencyFunction.RunSql("update VERSION_MANAGER set Version_Id='V2.0.0' where Business_Id='10'");
            try
            {
                Assert.Equal(new[] { "无法导入，因为版本不对，请确认版本后再导入！" }, import(DialogResult.OK));
                Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count);
            }
            finally
            {
                CurrencyFunction.RunSql("update VERSION_MANAGER set Version_Id='" + version + "' where Business_Id='10'");
            }
            //拒绝后的事务已结束：之后新建的项目写进了文件
            NewProject("1001", "拒绝后" + name);
            // A separate connection to the database file shows the new project was written there.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + ShippedDatabase.Db))
            {
                conn.Open();
                Assert.Equal(1L, new SqliteCommand("select count(*) from Pro_Info where Pro_Name='拒绝后" + name + "'", conn).ExecuteScalar());
            }
        }

        // 土地资产审批主窗体，选中新建的项目
        LAND_PrpMainWindow Window10(string name, out string proId)
        {
            // CreateTreeTop selects the new project in the window's trees.
            proId = NewProject("1001", name);
            var window = new LAND_PrpMainWindow("10");
            window.Show();
            window.CreateTreeTop("10", proId);
            return window;
        }

        [Fact]
        public void ClickingTheProjectRootKeepsThePageAndTheExportMenu()
        {
            string proId;
            var window = Window10("根" + Guid.NewGuid().ToString("N"), out proId);
            Control plLeft = Field<Control>(window, "plLeft");
            TreeView tvButtom = Field<TreeView>(window, "tvButtom");
            Control page = plLeft.Controls[0];

            // Selecting the root node shows no message and leaves the same page in place.
            Assert.Empty(Answer(() => tvButtom.SelectedNode = tvButtom.Nodes.Find("rootNode", false)[0], DialogResult.No));
            Assert.Same(page, plLeft.Controls[0]);
            Assert.True(Field<ToolStripMenuItem>(window, "tmDataExport").Enabled);
            Answer(window.Close, DialogResult.Yes);
        }

        [Fact]
        public void CancelReloadsThePageAndSwitchingPagesAsksToSaveTheEdit()
        {
            string name = "页面" + Guid.NewGuid().ToString("N"), proId;
            var window = Window10(name, out proId);
            Control plLeft = Field<Control>(window, "plLeft");
            Control code = plLeft.Controls.Find("CtnCode", true)[0];
            string saved = code.Text;
            code.Text = "510199";
            // Cancel reloads the page from storage, dropping the unsaved code.
            Call(window, "tbCancel_Click");
            Assert.Equal(saved, code.Text);

            code.Text = "510107";
            TreeView tvButtom = Field<TreeView>(window, "tvButtom");
            TreeNode otherFiles = tvButtom.Nodes.Find("rootNode", false)[0].LastNode;
            // Moving to the last node under the root with an edit pending asks to save; answering
            // Yes stores the code and opens OtherFiles.
            Assert.Equal(new[] { "信息已经修改,需要保存吗！", "保存成功！" }, Answer(() => tvButtom.SelectedNode = otherFiles, DialogResult.Yes));
            Assert.Equal("510107", new UT_LAND_PRP().GetData(proId).Rows[0]["CtnCode"]);
            Assert.IsType<OtherFiles>(plLeft.Controls[0]);
            Answer(window.Close, DialogResult.Yes);
        }

        [Fact]
        public void CancelBringsBackWhatA06GridPageSaved()
        {
            string proId = NewProject("0601");
            var window = new MainWindow("06");
            window.Show();
            TreeView tvTop = Field<TreeView>(window, "tvTop"), tvButtom = Field<TreeView>(window, "tvButtom");
            // The project node sits one level under the type nodes and is found by its Tag.
            tvTop.SelectedNode = tvTop.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => (string)n.Tag == proId);
            Rectangle at = tvTop.SelectedNode.Bounds;
            // The mouse-down is sent inside the node's bounds, so the handler finds the node there
            // as a click would.
            Call(window, "tvTop_MouseDown", tvTop, new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0));
            tvButtom.SelectedNode = tvButtom.Nodes.Find("rootNode", false)[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => (string)n.Tag == "Land_Adjuest");
            var page = (BaseForm)Field<Control>(window, "plLeft").Controls[0];
            Func<DataGridViewCell> cell = () => Find<DataGridView>(page, "dgvAdjuest").Rows[0].Cells["Adjust_Top"];
            cell().Value = 40;
            Assert.Equal(new[] { "保存成功！" }, Answer(() => Call(window, "tbSave_Click")));
            // An unsaved change marks the page, and Cancel brings back the saved 40 and clears the
            // flag.
            cell().Value = 99;
            Assert.True(page.IsChangeData);
            Call(window, "tbCancel_Click");
            Assert.Equal("40", cell().Value.ToString());
            Assert.False(page.IsChangeData);
            Answer(window.Close, DialogResult.Yes);
        }

        [Fact]
        public void RenameRefusesAUsedNameAndDeleteRemovesTheProject()
        {
            string used = "已用" + Guid.NewGuid().ToString("N"), proId;
            NewProject("1001", used);
            var window = Window10("改名" + Guid.NewGuid().ToString("N"), out proId);
            TreeView tvTop = Field<TreeView>(window, "tvTop");

            Func<string, List<string>> rename = label =>
            {
                // tbEditName starts a label edit on the focused tree. The tree's edit box gets the
                // text, and EndEdit(false) commits it.
                tvTop.Focus();
                Call(window, "tbEditName_Click");
                tvTop.Controls.OfType<TextBox>().First().Text = label;
                return Answer(() => tvTop.SelectedNode.EndEdit(false), DialogResult.Yes);
            };
            // The rename is confirmed first; then the used name is refused.
            Assert.Equal(new[] { "是否确认更改为：" + used + "?", "输入的名称与已经存在的名称冲突，请重新输入。" }, rename(used));
            Assert.Equal(new[] { "是否确认更改为：新名" + used + "?" }, rename("新名" + used));
            Assert.Equal("新名" + used, proInfo.GetDataByPro_Id(proId).Rows[0]["Pro_Name"]);
            // The new name reaches both Pro_Info and UT_LAND_PRP.
            Assert.Equal("新名" + used, new UT_LAND_PRP().GetData(proId).Rows[0]["Pro_Name"]);

            //选中下部树的页面时点上部树的项目，下部树重建；删除最后一个项目后下部树清空
            TreeView tvButtom = Field<TreeView>(window, "tvButtom");
            tvButtom.SelectedNode = tvButtom.Nodes.Find("rootNode", false)[0].LastNode;
            Rectangle at = tvTop.SelectedNode.Bounds;
            Call(window, "tvTop_MouseDown", tvTop, new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0));
            Assert.Equal("新名" + used, tvButtom.Nodes.Find("rootNode", false)[0].Text);
            // All other type 1001 projects are deleted, so deleting this one empties the lower
            // tree.
            foreach (DataRow r in proInfo.GetData("1001").Rows)
                if ((string)r["ID"] != proId) proInfo.DeleteAllData((string)r["ID"]);

            string files = Path.Combine(Application.StartupPath, "File", proId);
            Directory.CreateDirectory(files);
            tvTop.Focus();
            // Delete removes the rows, the file folder and the node in the upper tree.
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？" }, Answer(() => Call(window, "tbDel_Click"), DialogResult.Yes));
            Assert.Empty(tvButtom.Nodes);
            Assert.Equal(0, proInfo.GetDataByPro_Id(proId).Rows.Count + Rows("UT_LAND_PRP", proId));
            Assert.False(Directory.Exists(files));
            Assert.DoesNotContain(tvTop.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()), n => (string)n.Tag == proId);
            Answer(window.Close, DialogResult.Yes);
        }

        [Fact]
        public void CheckNamesEmptyFieldsThenMissingMaterialsThenTheGroupShortOfItsNumberThenPasses()
        {
            string proId = NewProject("0902");
            // An empty region code makes the first check fail on basic information.
            CurrencyFunction.RunSql("update UT_LAND_MR set CtnCode='' where Pro_Id='" + proId + "'");
            var window = new lAND_MRMainWindow("09");
            window.Show();
            window.CreateTreeTop("09", proId);
            // Inserts File_List rows straight into the database and runs the check. Rows stay
            // between calls, so each step adds to the last.
            Func<string[], List<string>> upload = fileNos =>
            {
                foreach (string no in fileNos)
                    CurrencyFunction.RunSql("insert into File_List (ID,Pro_Id,File_No) values ('" + Guid.NewGuid() + "','" + proId + "','" + no + "')");
                return Answer(() => Call(window, "tbCheck_Click"));
            };
            // Wraps a material's dictionary name in 《》, as the messages list them.
            Func<string, string> named = no => "《" + SysTableClass.GetFileDictName(no) + "》";

            // Each check reports the first failing rule only: the empty code, then the four
            // required materials, then the group of three needing two.
            Assert.Equal(new[] { "基本信息中行政区代码不能为空！，是必填项,不能为空！" }, upload(new string[0]));
            CurrencyFunction.RunSql("update UT_LAND_MR set CtnCode='510104' where Pro_Id='" + proId + "'");
            Assert.Equal(new[] { "该业务的必备材料" + string.Concat(new[] { "C0902001", "C0902002", "C0902003", "C0902006" }.Select(named)) + "未上传" }, upload(new string[0]));
            Assert.Equal(new[] { "该业务的必备材料" + string.Concat(new[] { "C0902005", "C0902007", "C0902008" }.Select(named)) + "必须上传其中2条附件" },
                upload(new[] { "C0902001", "C0902002", "C0902003", "C0902006" }));
            Assert.Equal(new[] { "检查通过！" }, upload(new[] { "C0902005", "C0902008" }));

            //选中业务类型结点时导出：提示先选项目
            TreeView tvTop = Field<TreeView>(window, "tvTop");
            // With the business type node selected, export asks for a project first.
            tvTop.SelectedNode = tvTop.SelectedNode.Parent;
            Assert.Equal(new[] { "请选择要导出的项目!" }, Answer(() => Call(window, "tbDataExport_Click")));
            Answer(window.Close, DialogResult.Yes);
        }

        [Fact]
        public void RequiredMaterialWithoutAFileIsRed()
        {
            string proId = NewProject("0902");
            CurrencyFunction.RunSql("insert into File_List (ID,Pro_Id,File_No) values ('" + Guid.NewGuid() + "','" + proId + "','C0902002')");
            // C0902002 has a file and C0902001 has none; the two are compared by their fore
            // colour.
            var page = Embed(new OtherFiles(proId, "09"));
            var grid = Find<DataGridView>(page, "dgvFileDict");
            Func<string, Color> color = no => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colFile_No"].Value == no).DefaultCellStyle.ForeColor;

            Assert.Equal(Color.Red, color("C0902001"));
            Assert.NotEqual(Color.Red, color("C0902002"));
            Assert.NotEqual(Color.Red, color("C0902004"));

            //选中两行材料时删除一个附件：重新加载后仍列出附件所属那一行的其余附件
            for (int i = 0; i < 2; i++)
                CurrencyFunction.RunSql("insert into File_List (ID,Pro_Id,File_No,Current_File_Name,File_Type) values ('" + Guid.NewGuid() + "','" + proId + "','C0902003','" + Guid.NewGuid() + "','.pdf')");
            // InitForm reloads the page so the two new attachments appear.
            page.InitForm();
            DataGridViewRow third = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colFile_No"].Value == "C0902003");
            grid.Rows[0].Selected = true;
            third.Selected = true;
            var files = Find<DataGridView>(page, "lvFileList");
            // The attachment list shows the two files of C0902003.
            Assert.Equal(2, files.Rows.Count);
            files.Rows[0].Selected = true;
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？", "删除成功!" }, Answer(Find<Button>(page, "btnDel").PerformClick, DialogResult.Yes));
            Assert.Equal(1, files.Rows.Count);
            Assert.Equal("C0902003", grid.SelectedRows[0].Cells["colFile_No"].Value);
            //取消选中材料行后删除剩下的附件：不再随后提示删除失败
            grid.ClearSelection();
            files.Rows[0].Selected = true;
            Assert.Equal(new[] { "删除不可恢复,确定删除吗？", "删除成功!" }, Answer(Find<Button>(page, "btnDel").PerformClick, DialogResult.Yes));
            ((Form)page.Parent).Close();
        }

        [Fact]
        public void ExitAsksFirstAndTheNextWindowOpensInTheSavedState()
        {
            // The bounds, state and splitter distance set here must come back in the next window.
            var window = new Mineral_MainWindow("23");
            window.Show();
            window.WindowState = FormWindowState.Normal;
            window.Bounds = new Rectangle(30, 40, 900, 650);
            Field<SplitContainer>(window, "spcLeft").SplitterDistance = 300;

            // Answering No keeps the window open; Yes closes it.
            Assert.Equal(new[] { "您确定退出本系统吗？" }, Answer(window.Close, DialogResult.No));
            Assert.True(window.Visible);
            Assert.Equal(new[] { "您确定退出本系统吗？" }, Answer(window.Close, DialogResult.Yes));
            Assert.False(window.Visible);

            // A new window, not shown, already carries the layout saved when the last one closed.
            var next = new Mineral_MainWindow("23");
            Assert.Equal(new Rectangle(30, 40, 900, 650), next.Bounds);
            Assert.Equal(FormWindowState.Normal, next.WindowState);
            Assert.Equal(300, Field<SplitContainer>(next, "spcLeft").SplitterDistance);
        }
    }
}
