/*
 * Command-line example of both sides of an update. publish zips every file of a folder into a
 * version folder of a site, then writes its manifest and the VERSION file. update runs an Updater
 * against a site URL and blocks until it finishes or fails. The exit code is 0 once the finish
 * callback ran, 1 on a download failure and 2 for bad arguments.
 */
using bootstrapper.updater;
using bootstrapper.updater.Helper;
using System;
using System.IO;
using System.Threading;

namespace UpdaterExample
{
    class Program
    {
        static int Main(string[] args)
        {
            // publish needs a source folder, a site folder and a version; a fifth argument is the
            // optional recommend pattern.
            if (args.Length >= 4 && args[0] == "publish")
            {
                // 未给出推荐规则时，"^$" 不匹配任何版本号：每次升级都是强制升级
                Publish(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]), args[3], args.Length > 4 ? args[4] : "^$");
                return 0;
            }
            if (args.Length == 3 && args[0] == "update")
            {
                return Update(Path.GetFullPath(args[1]), args[2]);
            }
            Console.WriteLine("usage: publish <sourceDir> <siteDir> <version> [recommendRegex]");
            Console.WriteLine("       update <localDir> <siteUrl>");
            return 2;
        }

        static void Publish(string sourceDir, string siteDir, string version, string recommendRegex)
        {
            Manifest manifest = new Manifest() { version = version, whatsnew = "Version " + version, recommendUpgrade = recommendRegex };
            manifest.LoadFileItemFromDir(sourceDir);
            // Each version gets its own folder under the site, e.g. site/1.2/a.txt.zip beside
            // site/1.2/manifest.json.
            string versionDir = Path.Combine(siteDir, version);
            IZipHelper zipHelper = new ZipHelper();
            foreach (FileItem item in manifest.files)
            {
                zipHelper.Compress(Path.Combine(sourceDir, item.name), Path.Combine(versionDir, item.name + ".zip"));
                Console.WriteLine("zipped " + item.name);
            }
            manifest.SaveToDir(versionDir);
            // VERSION at the site root is written last, once the zips and the manifest of that
            // version are in place.
            File.WriteAllText(Path.Combine(siteDir, "VERSION"), version);
            Console.WriteLine("published " + version + " to " + siteDir);
        }

        static int Update(string localDir, string siteUrl)
        {
            // Main waits on this event because the download may still be running when Update
            // returns; whichever callback ends the run sets it.
            ManualResetEvent done = new ManualResetEvent(false);
            int exitCode = 1;
            Func<string, string, bool> recommendCallback = delegate (string version, string whatsnew)
            {
                Console.Write(whatsnew + " is recommended. Update now? (y/n) ");
                string answer = Console.ReadLine();
                return answer != null && answer.Trim().Equals("y", StringComparison.OrdinalIgnoreCase);
            };
            // When updated is true, done is left to the progress event that reports Finished.
            Action<bool> finishCallback = delegate (bool updated)
            {
                Console.WriteLine(updated ? "updated" : "no update");
                exitCode = 0;
                if (!updated)
                {
                    done.Set();
                }
            };

            Updater updater = new Updater(localDir, siteUrl, recommendCallback, finishCallback);
            updater.OnTotalProgressChanged += delegate (object s, TotalProgressChangedEventArgs e)
            {
                // Percent is a fraction, so 0.5 prints as 50%.
                Console.WriteLine("progress " + (e.Percent * 100).ToString("0") + "%" + (e.Finished ? " finished" : ""));
                if (e.Finished)
                {
                    done.Set();
                }
            };
            // exitCode stays 1 on this path.
            updater.OnDownloadFailed += delegate (object s, EventArgs e)
            {
                Console.WriteLine("download failed");
                done.Set();
            };
            updater.Update();
            done.WaitOne();
            return exitCode;
        }
    }
}
