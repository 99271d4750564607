/*
 * Packs a single file or a whole folder tree into a zip archive with SharpZipLib, extracts an
 * archive into a folder, and reports progress through the ZipProgress event. Each public method
 * first puts a total into FileCount: one for a single file, every file under the folder, or every
 * entry in the archive. It then increments FileIndex as each file is processed, so progress events
 * carry both a byte position and a file position. Both counters are instance state and are zeroed
 * at the end of each public method, ready for the next run to count again.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace Valnomex.SystemLayer
{
    /// <summary>
    /// Byte progress and count refer to the current file, fileProgress and fileCount to files
    /// processed and the total; (1, 1, 1, 1, "") marks the end of a whole operation.
    /// </summary>
    public delegate void ZipProgressDelegate(long progress, long count, int fileProgress, int fileCount, string currFile);

    public class Zip
    {
        #region Events

        /// <summary>
        /// Raised after each block read past the first while zipping, and after each block written
        /// while unzipping.
        /// </summary>
        public event ZipProgressDelegate ZipProgress;

        #endregion

        #region Properites

        private int blockSize = 0;
        public int BlockSize
        {
            // A stored 0 reads as 1024, so assigning 0 restores the default buffer size used when
            // zipping.
            get { return blockSize == 0 ? 1024 : blockSize; }
            set { blockSize = value; }
        }
        private int compressionLevel = 0;
        public int CompressionLevel
        {
            // A stored 0 reads as 6, so through this property level 0 turns into 6.
            get { return compressionLevel == 0 ? 6 : compressionLevel; }
            set { compressionLevel = value; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Shared by every method below: GetDirCount and GetFileCount add to FileCount, and the
        /// copy loops increment FileIndex.
        /// </summary>
        private int FileCount = 0;
        private int FileIndex = 0;

        #endregion

        #region Constructor

        public Zip()
        {
        }

        #endregion

        #region Methods

        public void ZipFile(string FileToZip, string ZipedFile)
        {
            if (!File.Exists(FileToZip))
            {
                throw new FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");
            }

            FileInfo zipFile = new FileInfo(FileToZip);

            ZipOutputStream zipStream = new ZipOutputStream(File.Create(ZipedFile));
            // A single file is the whole job, so the total is set directly rather than counted.
            FileCount = 1;
            // The entry is named with the bare file name, so the archive holds no folder path.
            ZipFile(zipStream, FileToZip, zipFile.Name);
            zipStream.Finish();
            zipStream.Close();
            ZipProgress?.Invoke(1, 1, 1, 1, "");
            FileCount = 0;
            FileIndex = 0;
        }

        public void ZipFileMain(string sourceFolder, string destFile)
        {
            // Counts all files recursively before writing anything, so progress events already
            // carry the final total.
            GetDirCount(sourceFolder);

            DirectoryInfo dir = new DirectoryInfo(sourceFolder);

            ZipOutputStream zipStream = new ZipOutputStream(File.Create(destFile));
            zipStream.SetLevel(compressionLevel);

            // Entry names start with the folder's own name, e.g. zipping C:\data holding x.txt and
            // s\y.txt gives entries data\x.txt and data\s\y.txt.
            ZipDirectory(zipStream, sourceFolder, dir.Name);
            zipStream.Finish();
            zipStream.Close();
            ZipProgress?.Invoke(1, 1, 1, 1, "");
            FileCount = 0;
            FileIndex = 0;
        }

        private void GetDirCount(string directory)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(directory);

            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                FileCount++;
            }
            foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
            {
                GetDirCount(subDirectory.FullName);
            }
        }

        private void ZipDirectory(ZipOutputStream s, string directory, string zipDir)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(directory);

            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // Entry paths are built with backslash separators, one level deeper per recursive
                // call.
                ZipFile(s, file.FullName, zipDir + "\\" + file.Name);
            }
            foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
            {
                ZipDirectory(s, subDirectory.FullName, zipDir + "\\" + subDirectory.Name);
            }
        }

        private void ZipFile(ZipOutputStream s, string file, string zipDir)
        {
            FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read);

            try
            {
                ZipEntry ds = new ZipEntry(zipDir);

                s.PutNextEntry(ds);
                s.SetLevel(CompressionLevel);
                byte[] data = new byte[BlockSize];

                // The first block is written before the loop, e.g. a 2500-byte file with BlockSize
                // 1024 reads 1024 here, then 1024 and 452 in the loop, raising progress twice; an
                // empty file reads 0 and never enters the loop.
                int size = input.Read(data, 0, data.Length);

                s.Write(data, 0, size);
                FileIndex++;
                // Loops until the bytes read reach the file length taken from the stream.
                while (size < input.Length)
                {
                    int sizeTemp = input.Read(data, 0, data.Length);
                    s.Write(data, 0, sizeTemp);
                    size += sizeTemp;
                    ZipProgress?.Invoke(size, input.Length, FileIndex, FileCount, file);
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                // Closes the source file whether or not the copy threw.
                input.Close();
            }
        }

        private void GetFileCount(string sourceFile)
        {
            ZipInputStream fileStream = new ZipInputStream(File.OpenRead(sourceFile));
            ZipEntry entry;
            while ((entry = fileStream.GetNextEntry()) != null)
            {
                FileCount++;
            }
            fileStream.Close();
        }

        public void UnZip(string sourceFile, string destFolder)
        {
            // Counts every entry, directory entries included, while FileIndex below only counts
            // entries that have a file name, so the last index can be below FileCount.
            GetFileCount(sourceFile);
            ZipInputStream fileStream = new ZipInputStream(File.OpenRead(sourceFile));
            ZipEntry entry;
            while ((entry = fileStream.GetNextEntry()) != null)
            {
                // With a trailing backslash, GetDirectoryName returns the destination folder
                // itself, e.g. C:\out\ gives C:\out.
                if (!destFolder.EndsWith(@"\"))
                    destFolder += @"\";
                string directorName = Path.GetDirectoryName(destFolder);
                string fileName = Path.GetFileName(entry.Name);

                DirectoryInfo directorInfo = new DirectoryInfo(directorName);
                if (!directorInfo.Exists)
                    Directory.CreateDirectory(directorName);

                string temp = entry.Name.Replace("/", "\\");
                if (temp.LastIndexOf("\\") > 0)
                {
                    temp = temp.Substring(0, temp.LastIndexOf("\\"));
                    string entryDirectory = GetExtractPath(destFolder, temp);
                    directorInfo = new DirectoryInfo(entryDirectory);
                    if (!directorInfo.Exists)
                        Directory.CreateDirectory(entryDirectory);
                }

                // Directory entries end with a separator and so have an empty file name; they only
                // create folders above.
                if (fileName != String.Empty)
                {
                    FileIndex++;

                    //参数为要解压出来的路径+相对路径，主要是需要将zip存储的相对路径的文件解压出来
                    String extractFileName = GetExtractPath(destFolder, entry.Name.Replace("/", "\\"));
                    using (FileStream streamWriter = File.Create(extractFileName))
                    {
                        try
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            int finish = 0;
                            while (true)
                            {
                                //读取压缩文件，并返回size
                                size = fileStream.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    //将读取到的内容写入到文件中
                                    streamWriter.Write(data, 0, size);
                                    finish += size;
                                    // Abs turns an unknown size of -1 into 1, and a value of 1 is
                                    // replaced by the bytes written so far, so the ratio reads as
                                    // complete.
                                    Int64 finishValue = Math.Abs(entry.Size);
                                    if (finishValue == 1)
                                        finishValue = finish;
                                    ZipProgress?.Invoke(finish, finishValue, FileIndex, FileCount, fileName);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        //异常处理
                        catch (Exception ex)
                        {
                            streamWriter.Close();
                            // Closes the output before rethrowing the read or write error with a
                            // prefix on its message.
                            throw new Exception("error 2 :" + ex.Message);
                        }

                    }
                }
            }
            fileStream.Close();
            ZipProgress?.Invoke(1, 1, 1, 1, "");
            FileCount = 0;
            FileIndex = 0;
        }

        private static string GetExtractPath(string destFolder, string relativePath)
        {
            string basePath = Path.GetFullPath(destFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // Resolving ".." segments first lets the prefix test catch escapes, e.g. destination
            // C:\out with entry ..\x.txt resolves to C:\x.txt, which does not start with C:\out\
            // and throws.
            string fullPath = Path.GetFullPath(basePath + relativePath);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException("The entry " + relativePath + " lies outside the destination folder.");
            return fullPath;
        }

        #endregion
    }
}
