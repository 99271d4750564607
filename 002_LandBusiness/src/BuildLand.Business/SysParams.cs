/*
 * Gathers process-wide settings. These are the Jet connections to the business database and to
 * export or import MDB files, the folder paths below the application's startup directory, and SQL
 * quote escaping. It also saves and loads an encoded list of strings in copy.txt. Everything is
 * static, and paths are built from Application.StartupPath on each use.
 */
using System;
using Valnomex.DataAccess;
using System.Windows.Forms;
using System.IO;

namespace BuildLandBusiness
{
    public class SysParams
    {
        /// <summary>
        /// Resolved once when the class is first used. It points at the same file as DataPath.
        /// </summary>
        private static string accessPath = Application.StartupPath + @"\Data\BL_DATA.MDB";
        private static string[][] sysdt = new string[9][];

        /// <summary>
        /// 获得业务数据库的连接对象
        /// </summary>
        /// <returns></returns>
        public static IDataAccess AccessConnection()
        {
            return AccessConnection(false);
        }
        /// <summary>
        /// 获得业务数据库的连接对象
        /// </summary>
        /// <param name="isTran">是否支持事物</param>
        /// <returns></returns>
        public static IDataAccess AccessConnection(bool isTran)
        {
            // The database password parameter is left empty. isTran is passed on to DataFactory,
            // which decides whether the connection works in a transaction.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + accessPath + ";Jet OLEDB:Database Password=";
            return DataFactory.GetInstance(isTran, DatabaseType.OleDb, connectionString);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        internal static string EscapeSql(string value)
        {
            // Doubles every single quote, so "O'Neil" becomes "O''Neil" and stays inside a quoted
            // SQL literal. null is returned as null, and string concatenation then adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        //将字符串数组写入copy文档中
        public static void writecopy(string[] str)
        {
            string sFilePath = Application.StartupPath + @"\copy.txt";
            // false makes the writer overwrite copy.txt instead of appending to it.
            StreamWriter sw = new StreamWriter(sFilePath, false);//false表示要覆盖原来的内容  更新文件
            for (int i = 0; i < str.Length; i++)
            {
                // Each entry goes through AES.InputAES and is written on its own line, with no
                // count added.
                sw.WriteLine(AES.InputAES(str[i]));
            }
            sw.Close();
        }
        //得到copy文档中的数据
        public static string[] Getcopy()
        {
            string[] str;//字符串数组的定义
            int num = 0;
            string path = Application.StartupPath + @"\copy.txt";
            FileInfo finfo = new FileInfo(path);
            StreamReader sr = null;
            if (finfo.Exists)
            {
                sr = finfo.OpenText();
                // The first line must decode to an integer N, and N more lines are then decoded. A
                // round trip therefore needs the first element given to writecopy to be that
                // count. A non-numeric first line throws.
                num = int.Parse(AES.OutputAES(sr.ReadLine()));

                str = new string[num];
                for (int i = 0; i < num; i++)
                {
                    str[i] = AES.OutputAES(sr.ReadLine());
                }
                sr.Close();
            }
            else
            {
                // When copy.txt does not exist, a one-element array holding an empty string is
                // returned instead of null.
                str = new string[1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = "";
                }
            }
            return str;
        }
        /// <summary>
        /// 导出数据Access文件路径
        /// </summary>
        public static string strExportConnection
        {
            get { return Application.StartupPath + @"\ExportMdb\Model.mdb"; }
        }

        /// <summary>
        /// 导出数据文件夹
        /// </summary>
        public static string strMdbPath
        {
            get { return Application.StartupPath + @"\ExportMdb\"; }
        }

        /// <summary>
        /// 源文件所在的文件夹
        /// </summary>
        public static string strFileFolder
        {
            get { return Application.StartupPath + @"\File\"; }
        }


        /// <summary>
        /// 系统帮助文件夹
        /// </summary>
        public static string strHelpFolder
        {
            // Unlike the other folder properties, this path has no trailing backslash, so callers
            // must add one before a file name.
            get { return Application.StartupPath + @"\Help"; }
        }



        /// <summary>
        /// 系统压缩文件夹存放地址
        /// </summary>
        public static string zipFileFolder
        {
            get { return Application.StartupPath + @"\ZipFile\"; }
        }

        /// <summary>
        /// 数据路径
        /// </summary>
        public static string DataPath
        {
            get { return Application.StartupPath + @"\Data\BL_DATA.MDB"; }
        }

        /// <summary>
        /// 模板数据路径
        /// </summary>
        public static string DataModlePath
        {
            get { return Application.StartupPath + @"\Data\DataSource\Bl_Model.MDB"; }
        }

        /// <summary>
        /// 获得导出数据文件的数据库连接对象
        /// </summary>
        /// <returns></returns>
        public static IDataAccess ExportConnection()
        {
            // Always non-transactional, and with no password parameter, unlike AccessConnection.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExportConnection ;
            return DataFactory.GetInstance(false, DatabaseType.OleDb, connectionString);
        }
        /// <summary>
        /// 获得导入数据文件的数据库连接对象
        /// </summary>
        /// <returns></returns>
        public static IDataAccess ImportConnection(string mdbPath)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
            return DataFactory.GetInstance(false, DatabaseType.OleDb, connectionString);
        }
    }
}
