/*
 * Opens a file in its associated program: off Mono via Process.Start; under Mono, backslashes
 * become slashes, a missing file throws FileNotFoundException, and xdg-open receives the quoted
 * path.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BuildDevelop
{
    /// <summary>
    /// 用关联程序打开文件（Mono 6.8的Process.Start打不开文档，改由xdg-open打开）
    /// </summary>
    static class FileViewer
    {
        public static void Open(string path)
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                Process.Start(path);
                return;
            }
            path = path.Replace('\\', '/');
            if (!File.Exists(path))
                throw new FileNotFoundException(path);
            Process.Start("xdg-open", "\"" + path + "\"");
        }
    }
}
