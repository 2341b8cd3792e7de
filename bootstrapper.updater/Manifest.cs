/*
 * Describes a release: a version string, release notes, a regex that selects the installed
 * versions for which upgrading is optional, and a list of files with SHA-1 hashes. Manifests are
 * built by hashing a directory tree, saved as manifest.json, and loaded from a file or from
 * downloaded bytes. Comparing two of them lists the files a target has that this one lacks.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace bootstrapper.updater
{
    public class Manifest
    {
        public string version { get; set; }
        public string whatsnew { get; set; }
        public string recommendUpgrade { get; set; }

        List<FileItem> mFiles = new List<FileItem>();
        public List<FileItem> files {
            get
            {
                return mFiles;
            }
            set
            {
                // The setter copies the incoming list, so later changes to the caller's list do
                // not reach the manifest; a null value throws.
                mFiles = new List<FileItem>(value);
            }
        }

        public Manifest AddFileItem(FileItem item)
        {
            if (item != null)
            {
                mFiles.Add(item);
            }
            return this;
        }

        public Manifest LoadFileItemFromDir(string dirPath, string ignoreFileRegex = null)
        {
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Trailing separators are trimmed so the Substring below always skips exactly one
            // separator after the root.
            string rootPathStr = new DirectoryInfo(dirPath).FullName.TrimEnd(new char[] { '/', '\\' });
            // The pattern is matched against full paths, not against the relative names stored in
            // the manifest.
            Regex ignoreFileReg = ignoreFileRegex == null ? null : new Regex(ignoreFileRegex);
            List<string> fileList = FileUtils.ListAllFiles(rootPathStr);
            foreach (string filePath in fileList)
            {
                //排除符合忽略规则的文件
                if (ignoreFileReg != null && ignoreFileReg.IsMatch(filePath))
                {
                    continue;
                }

                // Names are stored relative to the root: root "D:\app" and file "D:\app\bin\a.dll"
                // give "bin\a.dll".
                AddFileItem(new FileItem()
                {
                    sha1 = FileUtils.GetFileSha1(filePath),
                    name = filePath.Substring(rootPathStr.Length + 1),
                });
            }
            return this;
        }

        public Manifest SaveToDir(string dirPath)
        {
            string manifestPath = Path.Combine(dirPath, "manifest.json");
            // DataStorage creates the directory when needed and truncates on write.
            if (File.Exists(manifestPath))
            {
                File.Delete(manifestPath);
            }
            DataStorage.GetInstance().SaveToJsonFile(this, manifestPath);
            return this;
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static Manifest LoadFromFile(string filePath)
        {
            // Returns null when the file is missing or empty.
            return DataStorage.GetInstance().LoadObjectFromJsonFile<Manifest>(filePath);
        }

        public static Manifest LoadFromBytes(byte[] bytes)
        {
            string json = Encoding.UTF8.GetString(bytes);
            return JsonConvert.DeserializeObject<Manifest>(json);
        }

        public CheckUpdateResult CheckUpdate(string targetVersion)
        {
            if (version.Equals(targetVersion, StringComparison.OrdinalIgnoreCase))
            {
                return CheckUpdateResult.NoUpdate;
            }
            // targetVersion is the installed version, and equal strings ignoring case mean no
            // update. Otherwise the pattern is tested against it: with "^1\." the installed "1.5"
            // gives Recommend and "0.9" gives Force. A null pattern always leads to Force.
            Regex recommendRegex = recommendUpgrade == null ? null : new Regex(recommendUpgrade);
            if (recommendRegex != null && recommendRegex.IsMatch(targetVersion))
            {
                return CheckUpdateResult.Recommend;
            }
            return CheckUpdateResult.Force;
        }

        public List<FileItem> CompareFilesWith(Manifest manifestTarget)
        {
            List<FileItem> filesDiff = new List<FileItem>();
            foreach (var file in manifestTarget.files)
            {
                // An entry counts as present only when both name and hash match, ignoring case.
                // Changed and new files are both returned, while files found only in this manifest
                // are never listed.
                FileItem item = files.Find(i => {
                    return i.name.Equals(file.name, StringComparison.OrdinalIgnoreCase) && i.sha1.Equals(file.sha1, StringComparison.OrdinalIgnoreCase);
                });
                if (item == null)
                {
                    filesDiff.Add(file);
                }
            }
            return filesDiff;
        }
    }


    public class FileItem
    {
        public string name { get; set; }
        public string sha1 { get; set; }
    }
}
