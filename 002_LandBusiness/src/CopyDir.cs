/*
 * Copies a directory tree recursively. CopyDir returns without error when the source is missing,
 * creates the target folder if needed, overwrites files that already exist there, and calls itself
 * for each subfolder with the matching target path.
 */
using System.IO;

namespace BuildLandBusiness
{
    public class CopyDirClass
    {
        /// <summary>      
        /// 拷贝文件夹中所有档到目标文件夹      
        /// </summary>      
        /// <param name="srcPath">原始路径</param>      
        /// <param name="aimPath">目标文件夹,假如不存在则新建之 </param>      
        public static void CopyDir(string srcPath, string aimPath)
        {
            DirectoryInfo info = new DirectoryInfo(srcPath);
            if (!info.Exists) return;
            // The target must end in a separator so that entry names can be appended by plain
            // concatenation; an empty aimPath throws IndexOutOfRangeException here.
            if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                aimPath += Path.DirectorySeparatorChar;
            if (!Directory.Exists(aimPath)) Directory.CreateDirectory(aimPath);

            //列出原始路径中的档和子档案夹       
            string[] fileList = Directory.GetFileSystemEntries(srcPath);
            foreach (string file in fileList)
            {
                //先当作目录处理假如存在这个目录就递归Copy该目录下面的文件       
                if (Directory.Exists(file))
                    CopyDir(file, aimPath + Path.GetFileName(file));
                //否则直胜Copy档      
                else
                    File.Copy(file, aimPath + Path.GetFileName(file), true);

            }
        }

    }
}
