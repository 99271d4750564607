/*
 * Shows a business-type selection dialog at startup, then opens the main window that matches the
 * chosen code and runs it as the application's message loop. If the user confirms with an empty or
 * unknown code, a warning is shown and the dialog opens again; if the dialog is cancelled or
 * closed, Main returns and the program exits.
 */
using System;
using System.Windows.Forms;

namespace BuildDevelop
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            StartUserLogin();
        }
        /// <summary>
        /// 启动主窗口
        /// </summary>
        private static void StartUserLogin()
        {
            BuessiesType buessiesWindow = new BuessiesType();
            buessiesWindow.ShowDialog();
            // Any result other than OK skips every branch, so no main window is opened.
            if (buessiesWindow.DialogResult.Equals(DialogResult.OK))
            {
                // Codes are compared after trimming, so a value such as " 06 " still selects
                // MainWindow.
                if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "06")
                {
                    // Application.Run blocks until this window closes, after which Main returns
                    // and the process ends.
                    Application.Run(new MainWindow(buessiesWindow.BuessType));
                }
                else if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "08")
                {
                    Application.Run(new GroundMainWindow(buessiesWindow.BuessType));
                }
                //土地复垦业务
                else if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "09")
                {
                    Application.Run(new lAND_MRMainWindow(buessiesWindow.BuessType));
                }
                //土地整治业务
                else if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "10")
                {
                    Application.Run(new LAND_PrpMainWindow(buessiesWindow.BuessType));
                }
                //地质灾害环境
                else if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "11")
                {
                    Application.Run(new Geologic_HDMainWindow(buessiesWindow.BuessType));
                }
                //矿产业务
                else if (buessiesWindow.BuessType.Trim().Length > 0 && buessiesWindow.BuessType.Trim() == "23")
                {
                    Application.Run(new Mineral_MainWindow(buessiesWindow.BuessType));
                }
                else
                {
                    MessageBox.Show("请选择业务类型！", "操作提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The selection dialog repeats through recursion, adding one stack frame per
                    // failed attempt until a valid code or a cancel.
                    StartUserLogin();
                }
            }
        }
    }
}
