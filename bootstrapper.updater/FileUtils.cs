/*
 * Path and file helpers for the updater: splitting a path into its directory and extension,
 * hashing a file with SHA-1, creating a file's parent directory and listing every file under a
 * directory tree. The hash check treats any read error as a mismatch.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;

namespace bootstrapper.updater
{
    public class FileUtils
    {
        public static string GetFilePath(string fileFullName)
        {
            // Slashes are normalized only to find the last separator, and the returned prefix
            // keeps the original separators including the trailing one. For example, "a\b\c.txt"
            // gives position 3 and "a\b\". A path ending in its separator, such as "a\b\", gives
            // "", and so does a bare name.
            int dwPos = fileFullName.Replace('\\', '/').LastIndexOf('/');
            if (dwPos >= 0 && dwPos < fileFullName.Length - 1)
            {
                return fileFullName.Substring(0, dwPos + 1);
            }
            else
            {
                return "";
            }
        }

        public static string GetFileExtName(string fileName)
        {
            // "pkg.tar.gz" gives "gz", while a name ending in a dot or containing no dot gives "".
            int dwPos = fileName.LastIndexOf('.');
            if (dwPos >= 0 && dwPos < fileName.Length - 1)
            {
                return fileName.Substring(dwPos + 1);
            }
            else
            {
                return "";
            }
        }

        public static string GetFileSha1(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                SHA1CryptoServiceProvider sha1provider = new SHA1CryptoServiceProvider();
                // The result is 40 uppercase hex digits, with the dashes from BitConverter
                // removed.
                return BitConverter.ToString(sha1provider.ComputeHash(fileStream)).Replace("-", "");
            }
            finally
            {
                fileStream.Close();
            }
        }

        public static void CreateFileDirectory(string filePath)
        {
            string dirPath = GetFilePath(filePath);
            // Because GetFilePath drops everything after the last separator, "x/app" creates only
            // "x/", and a path ending in a separator creates nothing.
            if (dirPath != "" && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// 只有文件存在并且sha1值匹配的情况下认为IsLocalFileExist
        /// </summary>
        /// <param name="fullLocalName">文件的全路径</param>
        /// <param name="sha1">文件的sha1</param>
        /// <returns>文件是否存在</returns>
        public static bool IsLocalFileExist(string fullLocalName, string sha1)
        {
            try
            {
                if (!File.Exists(fullLocalName))
                {
                    return false;
                }

                // The comparison ignores case, so GetFileSha1's uppercase hex matches lowercase
                // manifest values. A null sha1 or an unreadable file ends in the catch and returns
                // false.
                return sha1.Equals(GetFileSha1(fullLocalName), StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void ListAllSubFolders(string strBaseDir, List<string> folders)
        {
            DirectoryInfo level1 = new DirectoryInfo(strBaseDir);
            // Depth-first pre-order: each folder is added before its own subfolders, so a parent
            // always precedes its children in the list.
            DirectoryInfo[] level1Node = level1.GetDirectories();
            for (int i = 0; i < level1Node.Length; i++)
            {
                folders.Add(level1Node[i].FullName);
                ListAllSubFolders(level1Node[i].FullName, folders);
            }
        }

        public static List<string> ListAllFiles(string strBaseDir)
        {
            List<string> listFile = new List<string>();
            // Top-level files come first, then the files of each subfolder in the order
            // ListAllSubFolders produced.
            listFile.AddRange(Directory.GetFiles(strBaseDir));

            List<string> folders = new List<string>();
            ListAllSubFolders(strBaseDir, folders);
            foreach (string folder in folders)
            {
                listFile.AddRange(Directory.GetFiles(folder));
            }

            return listFile;
        }
    }
}
