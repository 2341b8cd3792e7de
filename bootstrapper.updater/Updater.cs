/*
 * Brings a local directory up to the version published under a remote root. The constructor
 * resolves the current version folder from the remote VERSION file. Update then downloads that
 * folder's manifest.json, hashes the local files, chooses between a forced and an optional update,
 * and hands the differing files to a Downloader. The local VERSION file records the remote version
 * once the files are current or no download was chosen.
 */
using bootstrapper.updater.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace bootstrapper.updater
{
    public class Updater
    {
        string localDir;
        string remoteDir; // 末尾带斜杠
        Func<string, string, bool> recommendCallback;
        Action<bool> finishCallback;

        public event TotalProgressChangedHandler OnTotalProgressChanged;
        public event DownloadFailedHandler OnDownloadFailed;

        /// <param name="localDir">本地保存的项目目录</param>
        /// <param name="versionFileRootUrl">项目的版本根目录(末尾无斜杠会自动补上)，其下须存在VERSION文件，以及以版本号命名、含manifest.json文件的目录</param>
        /// <param name="recommendCallback">推荐升级回调</param>
        /// <param name="finishCallback">升级完成回调</param>
        public Updater(string localDir, string versionFileRootUrl, Func<string, string, bool> recommendCallback, Action<bool> finishCallback)
        {
            this.recommendCallback = recommendCallback;
            this.finishCallback = finishCallback;
            
            this.localDir = localDir;
            versionFileRootUrl = versionFileRootUrl.EndsWith("/") ? versionFileRootUrl : versionFileRootUrl + "/";
            string remoteVersionFilePath = versionFileRootUrl + "VERSION";
            string version;
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                // This is a blocking HTTP call inside the constructor, and failures surface as an
                // AggregateException from Result. Surrounding whitespace is trimmed: root "pkg"
                // and VERSION text "1.2\n" give remoteDir "pkg/1.2/".
                version = client.GetStringAsync(remoteVersionFilePath).Result.Trim();
            }
            this.remoteDir = versionFileRootUrl + version + "/";
        }

        /// <summary>
        /// 阻塞方法，内部完成升级回调
        /// </summary>
        public void Update()
        {
            // This creates only localDir's parent, or nothing if localDir ends in a separator;
            // LoadFileItemFromDir below creates localDir itself.
            FileUtils.CreateFileDirectory(localDir);

            //取得远端的manifest.json
            string remoteManifestJsonPath = remoteDir + "manifest.json";
            Manifest manifestRemote;
            using (WebClient wc = new WebClient())
            {
                manifestRemote = Manifest.LoadFromBytes(wc.DownloadData(remoteManifestJsonPath));
            }

            // 读取本版本
            string curLocalVersion = string.Empty;
            // A missing or unreadable VERSION file leaves the version empty, which forces the
            // update below.
            try
            {
                curLocalVersion = System.IO.File.ReadAllText(Path.Combine(localDir, @"VERSION"), Encoding.UTF8);
            }
            catch (Exception)
            { }

            //构建本机的manifest.json
            Manifest manifestLocal = new Manifest().LoadFileItemFromDir(localDir);


            // 比较，根据情况下载文件
            CheckUpdateResult res = CheckUpdateResult.Error;
            List<FileItem> fileList = manifestLocal.CompareFilesWith(manifestRemote);
            if (string.IsNullOrEmpty(curLocalVersion))
            {
                res = CheckUpdateResult.Force;
            }
            else
            {
                res = manifestRemote.CheckUpdate(curLocalVersion);
            }

            // When no file differs, nothing is downloaded, whatever the version result. A Force
            // result downloads at once. Recommend and NoUpdate both ask recommendCallback, passing
            // the remote version and release notes, and a null callback means no download.
            if (fileList.Count > 0)
            {
                // 强制更新或，推荐但用户同意
                if (res == CheckUpdateResult.Force || (recommendCallback != null && recommendCallback(manifestRemote.version, manifestRemote.whatsnew)))
                {
                    // 获取需要修改补丁的文件列表
                    Downloader downloader = new Downloader(localDir, remoteDir, fileList);

                    // 绑定下载事件
                    downloader.OnDownloadFailed += delegate (object s, EventArgs e) {
                        OnDownloadFailed?.Invoke(this, e);
                    };
                    downloader.OnTotalProgressChanged += delegate (object s, TotalProgressChangedEventArgs e) {
                        // The VERSION file is written and finishCallback(true) is called only from
                        // a progress event that reports Finished.
                        if (e.Finished)
                        {
                            this.SaveVersion(localDir, manifestRemote.version);
                            finishCallback?.Invoke(true);
                        }
                        OnTotalProgressChanged?.Invoke(this, e);
                    };

                    // 启动文件下载
                    downloader.Start();
                    // Returning here leaves completion to the event handlers above, so the
                    // fallthrough code does not run.
                    return;
                }
            }

            // 未进行升级，也标记当前版本，此值只记录服务器最新版本，若本地不丢失，本地文件总是处于最新状态
            SaveVersion(localDir, manifestRemote.version);
            // 升级回调
            finishCallback?.Invoke(false);
        }

        private void SaveVersion(string localDir, string version)
        {
            // Written without a trailing newline, so the next Update reads back exactly the remote
            // version string for CheckUpdate's comparison.
            File.WriteAllText(Path.Combine(localDir, @"VERSION"), version, Encoding.UTF8);
        }
    }
}
