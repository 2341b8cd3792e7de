/*
 * Tests the JSON storage singleton and the FileUtils helpers against real temp folders. The
 * storage cases are saving into a folder that does not exist yet, loading a missing file as null,
 * a bare file name and a file with a UTF-8 byte order mark. The FileUtils cases are path
 * splitting, SHA-1 comparison and recursive file listing.
 */
using bootstrapper.updater;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Bootstrapper.Tests
{
    public class DataStorageTests
    {
        [Fact]
        public void JsonFilesSaveIntoANewFolderAndLoadBack()
        {
            string dir = SiteServer.NewTempDir();
            // The subfolder named missing does not exist, so the save must create it first.
            string file = Path.Combine(dir, "missing", "item.json");
            DataStorage.GetInstance().SaveToJsonFile(new FileItem() { name = "a.txt", sha1 = "AB" }, file);
            FileItem loaded = DataStorage.GetInstance().LoadObjectFromJsonFile<FileItem>(file);
            Assert.Equal("a.txt", loaded.name);
            Assert.Equal("AB", loaded.sha1);

            Assert.Null(DataStorage.GetInstance().LoadObjectFromJsonFile<FileItem>(Path.Combine(dir, "none.json")));

            // A name without a folder lands in the current directory, so it is deleted after the
            // check.
            string bare = Guid.NewGuid().ToString("N") + ".json";
            DataStorage.GetInstance().SaveToJsonFile(new FileItem() { name = "c.txt" }, bare);
            Assert.Equal("c.txt", DataStorage.GetInstance().LoadObjectFromJsonFile<FileItem>(bare).name);
            File.Delete(bare);

            string bom = Path.Combine(dir, "bom.json");
            // The true argument writes a UTF-8 byte order mark ahead of the JSON, which loading
            // must get past.
            File.WriteAllText(bom, "{\"name\":\"b.txt\"}", new UTF8Encoding(true));
            Assert.Equal("b.txt", DataStorage.GetInstance().LoadObjectFromJsonFile<FileItem>(bom).name);
        }

        [Fact]
        public void FileUtilsSplitNamesCheckShaAndListSubfolders()
        {
            // GetFilePath keeps everything up to and including the last slash or backslash, and
            // gives an empty string when there is none.
            Assert.Equal("/a/b/", FileUtils.GetFilePath("/a/b/c.txt"));
            Assert.Equal("a\\", FileUtils.GetFilePath("a\\b.txt"));
            Assert.Equal("", FileUtils.GetFilePath("c.txt"));
            // The extension is only the text after the last dot; it is empty when that dot ends
            // the name or when there is no dot.
            Assert.Equal("gz", FileUtils.GetFileExtName("a.tar.gz"));
            Assert.Equal("", FileUtils.GetFileExtName("a."));
            Assert.Equal("", FileUtils.GetFileExtName("noext"));

            string dir = SiteServer.NewDirWith("a.txt", "one", "sub/b.txt", "two", "sub/deeper/c.txt", "three");
            string a = Path.Combine(dir, "a.txt");
            // The hash comparison ignores case, so a lower-cased SHA-1 still matches.
            Assert.True(FileUtils.IsLocalFileExist(a, FileUtils.GetFileSha1(a).ToLowerInvariant()));
            Assert.False(FileUtils.IsLocalFileExist(a, FileUtils.GetFileSha1(Path.Combine(dir, "sub", "b.txt"))));
            Assert.False(FileUtils.IsLocalFileExist(Path.Combine(dir, "missing.txt"), FileUtils.GetFileSha1(a)));

            List<string> files = FileUtils.ListAllFiles(dir);
            // ListAllFiles gives full paths, including nested folders; cutting off dir and one
            // separator leaves these relative names.
            Assert.Equal(new[] { "a.txt", "sub/b.txt", "sub/deeper/c.txt" }, files.Select(f => f.Substring(dir.Length + 1)).OrderBy(f => f));
        }
    }
}
