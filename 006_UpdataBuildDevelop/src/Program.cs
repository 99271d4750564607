/*
 * Opens the update window for the install directory, taken from the first argument or else from
 * the program's own folder.
 */
using System;
using System.Windows.Forms;

namespace UpdataBuildDevelop
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：报盘软件的安装目录（默认为升级程序所在目录）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Trailing slashes of either kind are trimmed and one backslash is appended, so D:\App
            // and D:\App\ both give D:\App\.
            string installPath = (args.Length > 0 ? args[0] : Application.StartupPath).TrimEnd('\\', '/') + "\\";
            Application.Run(new UpdateForm(installPath));
        }
    }
}
