/*
 * Tests Manifest. It builds a file list from a folder with an optional exclude pattern, then saves
 * it and reads it back. It chooses between no update, a recommended update and a forced update
 * from the local version, and lists the files that differ from another manifest.
 */
using bootstrapper.updater;
using System.IO;
using System.Linq;
using Xunit;

namespace Bootstrapper.Tests
{
    public class ManifestTests
    {
        [Fact]
        public void PublishedManifestReadsBack()
        {
            string source = SiteServer.NewDirWith("a.txt", "one", "sub/b.txt", "two", "debug.log", "skip");
            // The second argument is a pattern of names to leave out, so debug.log is skipped;
            // LoadFileItemFromDir returns the manifest itself, which allows the chained call.
            Manifest manifest = new Manifest() { version = "1.0", whatsnew = "first", recommendUpgrade = "^0\\." }.LoadFileItemFromDir(source, "\\.log$");
            Assert.Equal(new[] { "a.txt", "sub/b.txt" }, manifest.files.Select(f => f.name).OrderBy(n => n));
            Assert.Equal(FileUtils.GetFileSha1(Path.Combine(source, "a.txt")), manifest.files.Single(f => f.name == "a.txt").sha1);
            // A trailing separator on the folder still yields the same relative names.
            Manifest unfiltered = new Manifest().LoadFileItemFromDir(source + Path.DirectorySeparatorChar);
            Assert.Equal(new[] { "a.txt", "debug.log", "sub/b.txt" }, unfiltered.files.Select(f => f.name).OrderBy(n => n));

            string versionDir = Path.Combine(SiteServer.NewTempDir(), "1.0");
            manifest.SaveToDir(versionDir);
            string path = Path.Combine(versionDir, "manifest.json");
            Assert.Equal(manifest.ToJson(), Manifest.LoadFromFile(path).ToJson());
            Assert.Equal(manifest.ToJson(), Manifest.LoadFromBytes(File.ReadAllBytes(path)).ToJson());
            // The backslash of the pattern is escaped in the JSON, so it appears doubled.
            Assert.Contains("\"recommendUpgrade\":\"^0\\\\.\"", manifest.ToJson());
        }

        /// <summary>
        /// The site version is v2.0 with pattern ^1\. and three local versions are tried. The same
        /// version in other case means no update, a version matching the pattern gets a recommended
        /// update, and any other gets a forced one.
        /// </summary>
        [Theory]
        [InlineData("V2.0", CheckUpdateResult.NoUpdate)]
        [InlineData("1.5", CheckUpdateResult.Recommend)]
        [InlineData("0.9", CheckUpdateResult.Force)]
        public void CheckUpdateComparesTheLocalVersion(string localVersion, CheckUpdateResult expected)
        {
            Manifest manifest = new Manifest() { version = "v2.0", recommendUpgrade = "^1\\." };
            Assert.Equal(expected, manifest.CheckUpdate(localVersion));
        }

        [Fact]
        public void CompareFilesWithListsNewAndChangedFiles()
        {
            Manifest local = new Manifest()
                .AddFileItem(new FileItem() { name = "a.txt", sha1 = "AAAA" })
                .AddFileItem(new FileItem() { name = "b.txt", sha1 = "BBBB" })
                .AddFileItem(new FileItem() { name = "only-local.txt", sha1 = "DDDD" });
            Manifest remote = new Manifest()
                .AddFileItem(new FileItem() { name = "A.TXT", sha1 = "aaaa" })
                .AddFileItem(new FileItem() { name = "b.txt", sha1 = "B222" })
                .AddFileItem(new FileItem() { name = "c.txt", sha1 = "CCCC" });

            // A remote file is listed when its name is new or its SHA-1 differs. Names and hashes
            // compare without case, so A.TXT with aaaa matches a.txt with AAAA, and files found
            // only locally are not listed.
            Assert.Equal(new[] { "b.txt", "c.txt" }, local.CompareFilesWith(remote).Select(f => f.name));
        }
    }
}
