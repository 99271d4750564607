/*
 * Wraps the folder browser nested in FolderNameEditor so that ordinary code can ask the user for a
 * directory. Call DisplayDialog first, then read Path. The browser instance lives as long as this
 * object and is disposed in its finalizer.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace BuildLandBusiness
{
    public class FolderDialog : FolderNameEditor
    {
        #region 公共方法

        //自定义FolderDialog
        FolderBrowser fDialog = new FolderBrowser();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FolderDialog()
        {

        }

        /// <summary>
        /// 显示FolderDialog
        /// </summary>
        /// <returns></returns>
        public DialogResult DisplayDialog()
        {
            // Uses a fixed prompt asking for the folder in which to store MDB files.
            return DisplayDialog("请选择存放MDB文件的路径");
        }

        /// <summary>
        /// 显示FolderDialog
        /// </summary>
        /// <param name="description">显示在对话框上半部的说明文本</param>
        /// <returns></returns>
        public DialogResult DisplayDialog(string description)
        {
            //设置FolderDialog属性和外观
            fDialog.Description = description;  //说明文本

            //显示FolderDialog
            return fDialog.ShowDialog();
        }

        /// <summary>
        /// 获得用户选择的路径
        /// </summary>
        public string Path
        {
            get
            {
                // Holds the folder chosen in the last shown dialog, so it is only meaningful after
                // DisplayDialog has returned.
                return fDialog.DirectoryPath;
            }
        }

        #endregion

        /// <summary>
        /// 析构函数
        /// </summary>
        ~FolderDialog()
        {
            //释放资源
            fDialog.Dispose();
        }

    }
}
