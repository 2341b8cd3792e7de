/*
 * Tests the whole Updater against a SiteServer. The cases are a forced update filling an empty
 * folder, a declined recommendation, a folder that already matches the site, and a missing zip
 * that fails. Each test checks the finish callback's argument (null when it never ran), the local
 * VERSION file or the site's request log.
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
    public class UpdaterTests
    {
        [Fact]
        public void UpdateBringsAnEmptyFolderToTheSiteVersion()
        {
            using (SiteServer site = new SiteServer())
            {
                site.Publish(SiteServer.NewDirWith("a.txt", "one", "sub/b.txt", "two"), "1.0", "^0\\.");
                // A trailing newline is added to the site's VERSION, yet the local VERSION below
                // must read exactly 1.0.
                File.AppendAllText(Path.Combine(site.Root, "VERSION"), "\n");
                // The local folder does not exist yet and its path ends with a separator.
                string local = Path.Combine(SiteServer.NewTempDir(), "local") + Path.DirectorySeparatorChar;
                bool? finished = null;
                ConcurrentQueue<TotalProgressChangedEventArgs> progress = new ConcurrentQueue<TotalProgressChangedEventArgs>();
                ManualResetEventSlim done = new ManualResetEventSlim();

                // The recommend callback throws, so the test fails if a forced update asks
                // anything.
                Updater updater = new Updater(local, site.Url, (version, whatsnew) => throw new Exception("a forced update asks nothing"), result => finished = result);
                updater.OnTotalProgressChanged += (s, e) =>
                {
                    progress.Enqueue(e);
                    if (e.Finished)
                    {
                        done.Set();
                    }
                };
                updater.Update();

                Assert.True(done.Wait(SiteServer.Timeout));
                Assert.True(finished);
                Assert.Equal("one", File.ReadAllText(Path.Combine(local, "a.txt")));
                Assert.Equal("two", File.ReadAllText(Path.Combine(local, "sub", "b.txt")));
                Assert.Equal("1.0", File.ReadAllText(Path.Combine(local, "VERSION")));
                Assert.Empty(Directory.GetFiles(local, "*.zip", SearchOption.AllDirectories));
                // Exactly one event reports Finished, and its Percent is 1.
                Assert.Equal(1, progress.Single(e => e.Finished).Percent);
            }
        }

        [Fact]
        public void DeclinedRecommendedUpdateDownloadsNothing()
        {
            using (SiteServer site = new SiteServer())
            {
                site.Publish(SiteServer.NewDirWith("a.txt", "two"), "2.0", "^1\\.");
                // Local version 1.0 matches ^1\., so the update is only recommended.
                string local = SiteServer.NewDirWith("a.txt", "one", "VERSION", "1.0");
                List<string> asked = new List<string>();
                bool? finished = null;

                // Update is not waited on, so the question and the finish callback must both
                // happen before it returns.
                new Updater(local, site.Url, (version, whatsnew) => { asked.Add(version + ": " + whatsnew); return false; }, result => finished = result).Update();

                // The callback receives the site version and the manifest's whatsnew text.
                Assert.Equal(new[] { "2.0: news of 2.0" }, asked);
                Assert.False(finished);
                Assert.Equal("one", File.ReadAllText(Path.Combine(local, "a.txt")));
                // After a decline, no zip is ever requested.
                Assert.DoesNotContain(site.Requests, r => r.EndsWith(".zip"));
            }
        }

        [Fact]
        public void UnchangedFolderFinishesWithoutUpdate()
        {
            using (SiteServer site = new SiteServer())
            {
                site.Publish(SiteServer.NewDirWith("a.txt", "one"), "1.0", "^0\\.");
                // The same file content, with no local VERSION file.
                string local = SiteServer.NewDirWith("a.txt", "one");
                bool? finished = null;

                Updater updater = new Updater(local, site.Url, (version, whatsnew) => throw new Exception("nothing to ask"), result => finished = result);
                // Any progress event fails the test, since no file differs.
                updater.OnTotalProgressChanged += (s, e) => throw new Exception("nothing to download");
                updater.Update();

                Assert.False(finished);
                // Even with nothing to download, the site version is recorded locally.
                Assert.Equal("1.0", File.ReadAllText(Path.Combine(local, "VERSION")));
            }
        }

        [Fact]
        public void MissingZipFailsAfterTheRetries()
        {
            using (SiteServer site = new SiteServer())
            {
                site.Publish(SiteServer.NewDirWith("a.txt", "one"), "1.0", "^0\\.");
                // With the zip removed, the site answers 404 for it.
                File.Delete(Path.Combine(site.Root, "1.0", "a.txt.zip"));
                string local = SiteServer.NewTempDir();
                bool? finished = null;
                ManualResetEventSlim failed = new ManualResetEventSlim();

                // A null recommend callback is passed, which the forced path leaves unused.
                Updater updater = new Updater(local, site.Url, null, result => finished = result);
                updater.OnDownloadFailed += (s, e) => failed.Set();
                updater.Update();

                Assert.True(failed.Wait(SiteServer.Timeout));
                // The finish callback never runs after a failed download.
                Assert.Null(finished);
                // Four GET requests for the one zip are expected before the failure is raised.
                Assert.Equal(4, site.Requests.Count(r => r == "GET /1.0/a.txt.zip"));
                // No VERSION file is written when the download fails.
                Assert.False(File.Exists(Path.Combine(local, "VERSION")));
            }
        }
    }
}
