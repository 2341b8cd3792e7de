/*
 * Downloads a list of zipped files from a remote base path into a local directory, one at a time,
 * unpacking each archive and then deleting it. Start begins with the first item. Each download's
 * completion handler either retries the same item, or unzips it and starts the next index, so only
 * one WebClient runs at a time. Progress is reported as a fraction from 0 to 1 across all files. A
 * failed path check, exhausted retries or an unpack exception raises OnDownloadFailed and stops
 * the chain.
 */
using System;
using System.IO;
using System.Net;

namespace bootstrapper.updater.Helper
{
    public delegate void DownloadFailedHandler(object sender, EventArgs e);
    public delegate void TotalProgressChangedHandler(object sender, TotalProgressChangedEventArgs e);
    public class Downloader
    {
        /// <summary>
        /// Retries allowed after the first attempt; since triedTimes starts at 0, an item gets at
        /// most four attempts before failure is raised.
        /// </summary>
        private const int MAX_TRY_TIMES = 3;
        public string LocalDir { get; private set; }
        public string RemoteDir { get; private set; }
        public System.Collections.Generic.List<FileItem> FilesToDownload { get; private set; }
        public event TotalProgressChangedHandler OnTotalProgressChanged;
        public event DownloadFailedHandler OnDownloadFailed;

        public Downloader(string localDir, string remoteDir, System.Collections.Generic.List<FileItem> filesToDownload) 
        {
            LocalDir = localDir;
            RemoteDir = remoteDir;
            FilesToDownload = filesToDownload;
        }

        /// <summary>
        /// Returns at once, and the work continues on WebClient callbacks. FilesToDownload must
        /// hold at least one item, because index 0 is read directly.
        /// </summary>
        public void Start(){
            DownloadNextFile(0, 0);
        }

        private bool IsInsideLocalDir(string path)
        {
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(LocalDir) ? "." : LocalDir);
            // The trailing separator stops a sibling such as "app2" from matching the base "app"
            // by prefix.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            // Both sides are full paths, so ".." segments in an item name are resolved before the
            // comparison.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private double CalulateCurrentTotalPercent(int currentIndex, int currentFileProgressPercentage)
        {
            // Completed files count whole, plus the current file's share; for example, 4 files at
            // index 1 and 50% give 0.25 + 50/400 = 0.375.
            return ((double)currentIndex / FilesToDownload.Count) + currentFileProgressPercentage / (100.0 * FilesToDownload.Count);
        }

        private void DownloadNextFile(int currentIndex, int triedTimes)
        {
            string relPath = FilesToDownload[currentIndex].name;
            string localFilePath = Path.Combine(LocalDir, relPath + ".zip");
            // Both the archive path and the unpack target must stay under LocalDir; otherwise
            // failure is raised and no download starts.
            if (!IsInsideLocalDir(localFilePath) || !IsInsideLocalDir(Path.Combine(LocalDir, relPath)))
            {
                OnDownloadFailed?.Invoke(this, new EventArgs());
                return;
            }
            FileUtils.CreateFileDirectory(localFilePath);
            WebClient client = new WebClient();
            Uri remoteUri = new Uri(Path.Combine(RemoteDir, relPath + ".zip"));

            client.DownloadProgressChanged += ((s, e) =>
            {
                OnTotalProgressChanged?.Invoke(this,
                    new TotalProgressChangedEventArgs()
                    {
                        Finished = false,
                        Percent = CalulateCurrentTotalPercent(currentIndex, e.ProgressPercentage)
                    });
            });

            client.DownloadFileCompleted += ((s, e) =>
            {
                // Each attempt creates a new client, so this one is disposed before any retry or
                // next download.
                client.Dispose();
                try {
                    if (e.Error != null)
                    {
                        // triedTimes counts the retries already made for this item and resets to 0
                        // for each new item.
                        if (triedTimes == MAX_TRY_TIMES)
                        {
                            OnDownloadFailed?.Invoke(this, new EventArgs());
                        }
                        else
                        {
                            triedTimes++;
                            DownloadNextFile(currentIndex, triedTimes);
                        }
                    }
                    else if (!e.Cancelled)
                    {
                        // Runs only when a download finished without error and was not cancelled;
                        // a cancelled download raises neither event.
                        ZipHelper ziper = new ZipHelper();
                        // Extracts into the folder that holds the item's target path.
                        ziper.UnZipFile(localFilePath, new FileInfo(Path.Combine(LocalDir, relPath)).DirectoryName);
                        File.Delete(localFilePath);

                        OnTotalProgressChanged?.Invoke(this,
                        new TotalProgressChangedEventArgs()
                        {
                            Finished = false,
                            Percent = CalulateCurrentTotalPercent(currentIndex, 100)
                        });
                        currentIndex++;
                        // Finished is true only after the last item, with Percent 1.
                        if (currentIndex == FilesToDownload.Count)
                        {
                            OnTotalProgressChanged?.Invoke(this,
                            new TotalProgressChangedEventArgs()
                            {
                                Finished = true,
                                Percent = 1
                            });
                        }
                        else
                        {
                            DownloadNextFile(currentIndex, 0);
                        }
                    }
                }
                catch (Exception)
                {
                    // Exceptions from unzipping, deleting or starting the next item end the chain
                    // with failure.
                    OnDownloadFailed?.Invoke(this, new EventArgs());
                }
            });
            client.DownloadFileAsync(remoteUri, localFilePath);
        }
    }
}
