/*
 * Builds and extracts zip archives with SharpZipLib. Compression validates its inputs, then writes
 * each listed file at the archive root and each listed folder's contents recursively, adding
 * directory entries for subfolders. Extraction streams every entry into a target directory after
 * checking that its resolved path stays inside that directory. Both directions set the library's
 * default code page to UTF-8 so that entry names round-trip.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace bootstrapper.updater
{
    public class ZipHelper : IZipHelper, IZip, IUnZip
    {
        /// <summary>
        /// 压缩fileOrDir文件（为最底层文件夹，直接压缩文件）
        /// </summary>
        public void Compress(string fileOrDir, string targetFileName, string password = null, bool overwrite = true, int level = 9)
        {
            List<string> list = new List<string>() { fileOrDir };
            this.Compress(list, targetFileName, password, overwrite, level);
        }

        /// <summary>
        /// 压缩多个文件或文件夹
        /// </summary>
        public void Compress(List<string> list, string targetFileName, string password = null, bool overwrite = true, int level = 9)
        {
            // ZipConstants.DefaultCodePage is static, so this setting applies to every zip
            // operation in the process.
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;
            FileUtils.CreateFileDirectory(targetFileName);
            this.CheckForCompress(list, targetFileName, overwrite);
            // This is reached only when overwrite is true or the target is absent, because
            // CheckForCompress throws otherwise.
            if (File.Exists(targetFileName))
            {
                File.Delete(targetFileName);
            }

            ZipOutputStream zips = null;
            FileStream fileWriter = null;
            try
            {
                fileWriter = File.Create(targetFileName);
                zips = new ZipOutputStream(fileWriter);
                // level % 10 maps 12 to 2; a negative level stays negative, so -12 becomes -2.
                zips.SetLevel(level % 10);
                zips.Password = password;
                foreach (string file in list)
                {
                    if (File.Exists(file))
                    {
                        this.AddFile("", file, zips);
                    }
                    else
                    {
                        // The folder's own name is not added, so its contents land at the archive
                        // root. Compressing "site", which holds "index.html" and "css/a.css",
                        // gives the entries "index.html", "css" plus a separator, and "css" +
                        // separator + "a.css".
                        this.CompressFolder("", file, zips);
                    }
                }

                zips.Finish();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (zips != null)
                {
                    zips.Close();
                    zips.Dispose();
                }
                if (fileWriter != null)
                {
                    fileWriter.Close();
                    fileWriter.Dispose();
                }
            }
        }

        /// <summary>
        /// 检查是否存在同名冲突
        /// </summary>
        private void CheckForCompress(List<string> files, string targetFileName, bool overwrite)
        {
            if (!overwrite && File.Exists(targetFileName))
            {
                throw new Exception("目标zip文件已存在！");
            }

            //判定是否存在
            foreach (string file in files)
            {
                if (!File.Exists(file) && !System.IO.Directory.Exists(file))
                {
                    throw new Exception("文件/文件夹【" + file + "】不存在！");
                }
            }

            // Top-level names must be unique once trailing separators are trimmed: "a/x" and
            // "b/x/" both become "x" and throw. Only the listed paths are checked, not the files
            // inside folders.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string s0 in files)
            {
                string s = s0.TrimEnd(new char[] { '/', '\\' });
                string name = Path.GetFileName(s);
                if (dict.ContainsKey(name))
                {
                    throw new Exception("选中的文件/文件夹中存在同名冲突：【" + dict[name] + "】，【" + s + "】");
                }
                dict[name] = s;
            }
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        private void AddFile(string orignalDir, string file, ZipOutputStream zips)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                string fileName = Path.GetFileName(file);
                if (!string.IsNullOrEmpty(orignalDir))
                {
                    // Entry names use Path.DirectorySeparatorChar, so the separator inside them
                    // follows the platform that built the archive.
                    fileName = orignalDir + Path.DirectorySeparatorChar + fileName;
                }
                ZipEntry entry = new ZipEntry(fileName);
                zips.PutNextEntry(entry);
                byte[] buffer = new byte[10240];
                int size = fs.Read(buffer, 0, buffer.Length);
                while (size > 0)
                {
                    zips.Write(buffer, 0, size);
                    size = fs.Read(buffer, 0, buffer.Length);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// 添加文件夹
        /// </summary>
        private void AddFolder(string orignalDir, string folder, ZipOutputStream zips)
        {
            folder = folder.TrimEnd(new char[] { '/', '\\' });
            string folderName = Path.GetFileName(folder);
            if (!string.IsNullOrEmpty(orignalDir))
            {
                folderName = orignalDir + Path.DirectorySeparatorChar + folderName;
            }
            // A trailing separator marks a directory entry with no data, which keeps empty
            // subfolders in the archive.
            folderName = folderName + Path.DirectorySeparatorChar;
            ZipEntry entry = new ZipEntry(folderName);
            zips.PutNextEntry(entry);
        }

        /// <summary>
        /// 压缩文件夹
        /// </summary>
        private void CompressFolder(string orignalDir, string dir, ZipOutputStream zips)
        {
            // Files come first, then each subfolder as a directory entry followed by its contents
            // under the accumulated prefix, for example "css" and then "css" + separator + "img".
            string[] files = Directory.GetFiles(dir);
            foreach (string file in files)
            {
                this.AddFile(orignalDir, file, zips);
            }

            string[] dirs = Directory.GetDirectories(dir);
            foreach (string d in dirs)
            {
                this.AddFolder(orignalDir, d, zips);
                string folderName = Path.GetFileName(d);
                if (!string.IsNullOrEmpty(orignalDir))
                {
                    folderName = orignalDir + Path.DirectorySeparatorChar + folderName;
                }
                //添加
                this.CompressFolder(folderName, d, zips);
            }
        }

        /// <summary>
        /// 解压到指定目录
        /// </summary>
        public string UnZipFile(string zipFilePath, string unZipDir = null, string password = null)
        {
            ZipConstants.DefaultCodePage = Encoding.UTF8.CodePage;

            if (!File.Exists(zipFilePath))
            {
                throw new Exception("压缩文件【" + zipFilePath + "】不存在！");
            }

            // The default target is a folder named after the archive and placed beside it:
            // "d/pkg.zip" extracts to "d/pkg".
            if (string.IsNullOrWhiteSpace(unZipDir))
            {
                //取文件的目录名和文件的扩展名并组合在一起，得到所指定的压缩文件所解压到的目标目录
                unZipDir = Path.GetDirectoryName(zipFilePath);
                string fileName = Path.GetFileNameWithoutExtension(zipFilePath);
                unZipDir = Path.Combine(unZipDir, fileName);
            }

            // The returned path is the directory as chosen, without the separator appended below.
            string ret = unZipDir;//返回部分目录
            // A trailing separator is ensured so that GetEntryPath's prefix check compares whole
            // folder names. The base "d/pkg/" rejects "d/pkg2/x", which "d/pkg" alone would
            // accept.
            switch (unZipDir[unZipDir.Length - 1])
            {
                case '/':
                case '\\':
                    break;
                default: unZipDir += Path.DirectorySeparatorChar; break;
            }

            if (!Directory.Exists(unZipDir))
            {
                Directory.CreateDirectory(unZipDir);
            }

            this.UnZipProcess(zipFilePath, unZipDir, password);

            return ret;
        }

        /// <summary>
        /// 解压到指定目录
        /// </summary>
        private void UnZipProcess(string zipFilePath, string unZipDir, string password)
        {
            ZipInputStream zipInputStream = null;
            FileStream zipFileStream = null;
            try
            {
                //打开压缩文件
                zipFileStream = File.OpenRead(zipFilePath);
                zipInputStream = new ZipInputStream(zipFileStream);
                //指定密码
                zipInputStream.Password = password;

                ZipEntry entry;
                // Entries are handled in archive order. A file's parent folders are created even
                // when no directory entry came before it, and File.Create overwrites an existing
                // file.
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    //进行解压
                    string filePath = GetEntryPath(unZipDir, entry.Name);
                    if (entry.IsDirectory)
                    {
                        //创建文件夹
                        if (!Directory.Exists(filePath))
                        {
                            Directory.CreateDirectory(filePath);
                        }
                    }
                    else
                    {
                        //创建文件
                        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                        using (FileStream unzipFileStream = File.Create(filePath)) //解压出来的文件
                        {
                            byte[] buffer = new byte[10240];
                            int size = zipInputStream.Read(buffer, 0, buffer.Length);
                            while (size > 0)
                            {
                                unzipFileStream.Write(buffer, 0, size);
                                size = zipInputStream.Read(buffer, 0, buffer.Length);
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (zipFileStream != null)
                {
                    zipFileStream.Close();
                    zipFileStream.Dispose();
                }

                if (zipInputStream != null)
                {
                    zipInputStream.Close();
                    zipInputStream.Dispose();
                }
            }
        }

        /// <summary>
        /// 取得条目在解压目录下的全路径
        /// </summary>
        private static string GetEntryPath(string unZipDir, string entryName)
        {
            // Both paths go through GetFullPath, so "..", relative segments and rooted entry names
            // are resolved before the prefix test. For example, the entry "../x" resolves outside
            // baseDir and throws.
            string baseDir = Path.GetFullPath(unZipDir);
            string fullPath = Path.GetFullPath(Path.Combine(unZipDir, entryName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("压缩文件条目【" + entryName + "】不在解压目录内！");
            }
            return fullPath;
        }
    }
}
