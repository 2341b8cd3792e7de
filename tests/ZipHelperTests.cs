/*
 * Tests ZipHelper round trips and refusals. A single file, a folder and a password-protected list
 * each compress and unpack. A zip made directly with SharpZipLib unpacks into folders that must be
 * created. Overwriting, duplicate names, missing inputs and entries that climb above the target
 * all throw.
 */
using bootstrapper.updater;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Bootstrapper.Tests
{
    public class ZipHelperTests
    {
        [Fact]
        public void CompressedFilesUnzipIntoTheGivenOrTheDefaultFolder()
        {
            string source = SiteServer.NewDirWith("a.txt", "one", "folder/b.txt", "two", "folder/sub/c.txt", "three");
            string work = SiteServer.NewTempDir();
            IZipHelper zip = new ZipHelper();

            zip.Compress(Path.Combine(source, "a.txt"), Path.Combine(work, "file.zip"));
            string given = Path.Combine(work, "given");
            // UnZipFile returns the folder it extracted into.
            Assert.Equal(given, zip.UnZipFile(Path.Combine(work, "file.zip"), given));
            Assert.Equal("one", File.ReadAllText(Path.Combine(given, "a.txt")));

            zip.Compress(Path.Combine(source, "folder"), Path.Combine(work, "folder.zip"));
            // Without a target, the zip unpacks beside itself into a folder named after it without
            // .zip, and the folder's contents sit directly inside it.
            Assert.Equal(Path.Combine(work, "folder"), zip.UnZipFile(Path.Combine(work, "folder.zip")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(work, "folder", "b.txt")));
            Assert.Equal("three", File.ReadAllText(Path.Combine(work, "folder", "sub", "c.txt")));

            string list = Path.Combine(work, "list.zip");
            // With a list, each folder's contents are stored relative to that folder, so c.txt
            // unpacks to list/sub.
            zip.Compress(new List<string>() { Path.Combine(source, "a.txt"), Path.Combine(source, "folder") + "/" }, list, "secret");
            zip.UnZipFile(list, Path.Combine(work, "list"), "secret");
            Assert.Equal("one", File.ReadAllText(Path.Combine(work, "list", "a.txt")));
            Assert.Equal("three", File.ReadAllText(Path.Combine(work, "list", "sub", "c.txt")));
            // Unpacking with the wrong password throws.
            Assert.ThrowsAny<Exception>(() => zip.UnZipFile(list, Path.Combine(work, "wrong"), "wrong"));

            string flat = Path.Combine(work, "flat.zip");
            // Only a file entry is written, with no entry for sub, so UnZipFile must create that
            // folder; the byte 100 is ASCII d.
            using (ZipOutputStream zips = new ZipOutputStream(File.Create(flat)))
            {
                zips.PutNextEntry(new ZipEntry("sub/d.txt"));
                zips.Write(new byte[] { 100 }, 0, 1);
            }
            zip.UnZipFile(flat, Path.Combine(work, "flat"));
            Assert.Equal("d", File.ReadAllText(Path.Combine(work, "flat", "sub", "d.txt")));
        }

        [Fact]
        public void CompressAndUnZipRefuseBadInput()
        {
            string source = SiteServer.NewDirWith("x/a.txt", "one", "y/a.txt", "two");
            string work = SiteServer.NewTempDir();
            IZipHelper zip = new ZipHelper();
            string target = Path.Combine(work, "a.zip");
            File.WriteAllText(target, "keep");

            // Assert.Throws demands the exact type, so these calls throw plain Exception; with the
            // last argument false, an existing target is kept as it was.
            Assert.Throws<Exception>(() => zip.Compress(Path.Combine(source, "x", "a.txt"), target, null, false));
            Assert.Equal("keep", File.ReadAllText(target));
            // Two sources both named a.txt cannot share one zip.
            Assert.Throws<Exception>(() => zip.Compress(new List<string>() { Path.Combine(source, "x", "a.txt"), Path.Combine(source, "y", "a.txt") }, target));
            Assert.Throws<Exception>(() => zip.Compress(Path.Combine(source, "missing.txt"), target));
            Assert.Throws<Exception>(() => zip.UnZipFile(Path.Combine(work, "missing.zip")));
        }

        [Fact]
        public void EntryLeadingOutsideTheTargetIsRefused()
        {
            string work = SiteServer.NewTempDir();
            string zipPath = Path.Combine(work, "evil.zip");
            using (ZipOutputStream zips = new ZipOutputStream(File.Create(zipPath)))
            {
                zips.PutNextEntry(new ZipEntry("../evil.txt"));
                zips.Write(new byte[] { 1 }, 0, 1);
            }

            // An entry named ../evil.txt would land beside out, so it is refused and nothing is
            // written there.
            Assert.Throws<Exception>(() => new ZipHelper().UnZipFile(zipPath, Path.Combine(work, "out")));
            Assert.False(File.Exists(Path.Combine(work, "evil.txt")));
        }
    }
}
