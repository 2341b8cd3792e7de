using System;

namespace bootstrapper.updater.Helper
{
    /// <summary>
    /// MUpdater component's TotalProgressChanged event.
    /// </summary>
    public class TotalProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Updater is finished or not.
        /// </summary>
        public bool Finished { get; set; }
        /// <summary>
        /// Percent of finished downloading.
        /// </summary>
        public double Percent { get; set; }
    }
}
