/*
 * Helpers shared by the UI tests. Answer runs an action while a Windows Forms timer keeps looking
 * at the open forms: it reads the text of each message box through a non-public field, closes the
 * box with the chosen result, and hands every other form to a callback. Find, Call and ClickCell
 * reach controls and non-public handler methods by name, Embed shows a page inside a host form,
 * NewProject creates a project through DialogProject, and TempFile gives temporary paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BuildDevelop;
using Xunit;

namespace LandReport.Tests
{
    //各测试共用：回答弹出的对话框，找控件，调用非公开的处理方法，嵌入页面，新建项目
    internal static class Dialogs
    {
        /// <summary>
        /// The field is looked up once; if the nested type or field is not there, this static
        /// initializer fails and so does every helper in the class.
        /// </summary>
        static readonly FieldInfo MsgText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        //运行 act，以 answer 回答其间弹出的消息框并返回各框的文字；其他窗体交给 other（如在文件对话框中输入文件名）
        public static List<string> Answer(Action act, DialogResult answer = DialogResult.OK, Action<Form> other = null)
        {
            List<string> said = new List<string>();
            // This timer ticks on the UI thread whenever messages are pumped, including inside a
            // modal ShowDialog, so a box opened by act still gets answered.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first because closing a box changes OpenForms; forms
                    // owned by other threads are skipped.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                        if (f.GetType() != MsgText.DeclaringType) other?.Invoke(f);
                        else { said.Add((string)MsgText.GetValue(f)); f.DialogResult = answer; }
                };
                timer.Start();
                // act runs synchronously, and the timer is disposed once it returns, so later
                // boxes are not answered.
                act();
            }
            return said;
        }

        /// <summary>
        /// The search covers all nested controls and takes the first match; with no match the
        /// indexer throws.
        /// </summary>
        public static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true)[0];

        //不给参数时按事件处理方法传 (null, EventArgs.Empty)
        public static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });

        /// <summary>
        /// The column is found by name and passed on as its index.
        /// </summary>
        public static void ClickCell(DataGridView grid, string column, int row) => Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));

        //像主窗体那样把页面嵌入显示
        public static T Embed<T>(T page) where T : Form
        {
            // A form can only be added as a child control once TopLevel is false; the host is
            // shown first so the page appears inside it.
            Form host = new Form();
            page.TopLevel = false;
            host.Controls.Add(page);
            host.Show();
            page.Show();
            return page;
        }

        //经新建项目对话框建项目（业务子类型 subType），返回项目ID
        public static string NewProject(string subType, string name = null)
        {
            // The business type is the first two characters of the subtype, e.g. "0818" gives
            // "08".
            DialogProject dlg = new DialogProject(null, subType, subType.Substring(0, 2));
            dlg.Show();
            Find<TextBox>(dlg, "tbProName").Text = name ?? "项目" + Guid.NewGuid().ToString("N");
            // A successful OK shows no message and hides the dialog.
            Assert.Empty(Answer(Find<Button>(dlg, "btnOk").PerformClick));
            Assert.False(dlg.Visible);
            return dlg.pro_ID;
        }

        //临时文件的路径，给了 text 则写入
        public static string TempFile(string ext, string text = null)
        {
            // The "N" format gives a GUID without dashes; the file is only written when text is
            // given, so without text the path does not exist yet.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
            if (text != null) File.WriteAllText(path, text);
            return path;
        }
    }
}
