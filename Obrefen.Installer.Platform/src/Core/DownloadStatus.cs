namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Progress information of a running download.
    /// </summary>
    public class DownloadStatus
    {
        /// <summary>
        /// Holds the total number of bytes.
        /// </summary>
        public long TotalBytes;

        /// <summary>
        /// Holds the number of bytes downloaded so far.
        /// </summary>
        public long BytesDownloaded;

        /// <summary>
        /// Holds the status message.
        /// </summary>
        public string StatusMessage;
    }
}
