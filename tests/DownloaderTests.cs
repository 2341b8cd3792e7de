/*
 * Tests the Downloader against a local SiteServer. A published version is fetched file by file,
 * and each zip is unpacked into the local folder and removed while progress runs up to 1. A file
 * name that climbs out of the local folder must fail before any request is made.
 */
using bootstrapper.updater;
using bootstrapper.updater.Helper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Bootstrapper.Tests
{
    public class DownloaderTests
    {
        [Fact]
        public void DownloaderFetchesAndUnzipsEachFileWithProgress()
        {
            using (SiteServer site = new SiteServer())
            {
                // The base URL below must end with the version folder, because the site holds each
                // file as its name plus .zip inside that folder.
                Manifest manifest = site.Publish(SiteServer.NewDirWith("a.txt", "one", "sub/b.txt", "two"), "1.0", "^0\\.");
                string local = SiteServer.NewTempDir();
                // A concurrent queue, since the handler may add values from a thread other than
                // the test's.
                ConcurrentQueue<double> percents = new ConcurrentQueue<double>();
                ManualResetEventSlim done = new ManualResetEventSlim();

                Downloader downloader = new Downloader(local, site.Url + "1.0/", manifest.files);
                downloader.OnTotalProgressChanged += (s, e) =>
                {
                    percents.Enqueue(e.Percent);
                    if (e.Finished)
                    {
                        done.Set();
                    }
                };
                downloader.Start();

                Assert.True(done.Wait(SiteServer.Timeout));
                Assert.Equal("one", File.ReadAllText(Path.Combine(local, "a.txt")));
                Assert.Equal("two", File.ReadAllText(Path.Combine(local, "sub", "b.txt")));
                Assert.Empty(Directory.GetFiles(local, "*.zip", SearchOption.AllDirectories));
                // With two files, progress reads 0.5 after the first and 1 after the second.
                Assert.Contains(0.5, percents);
                Assert.Equal(1, percents.Max());
            }
        }

        [Fact]
        public void NameLeadingOutsideLocalDirFails()
        {
            using (SiteServer site = new SiteServer())
            {
                new ZipHelper().Compress(SiteServer.NewDirWith("evil.txt", "bad"), Path.Combine(site.Root, "evil.txt.zip"));
                string parent = SiteServer.NewTempDir();
                bool failed = false;

                // The local folder sits inside parent, so anything written above it would show up
                // in parent.
                Downloader downloader = new Downloader(Path.Combine(parent, "local"), site.Url, new List<FileItem>() { new FileItem() { name = "../evil.txt", sha1 = "" } });
                downloader.OnDownloadFailed += (s, e) => failed = true;
                downloader.Start();

                // Failure is checked right after Start, without waiting, so it must already have
                // been raised.
                Assert.True(failed);
                Assert.Empty(Directory.GetFileSystemEntries(parent));
                // No request at all: the name is refused before anything is downloaded.
                Assert.Empty(site.Requests);
            }
        }
    }
}
