// Stand-in for CefSharp (download handling), written from the project's callers.
namespace CefSharp
{
    using CefSharp.WinForms;

    /// <summary>
    /// Handles the downloads of a <see cref="ChromiumWebBrowser"/>. A page load becomes a download when
    /// the server answers with "Content-Disposition: attachment" or the type application/octet-stream.
    /// Both calls come on a background thread.
    /// </summary>
    public interface IDownloadHandler
    {
        /// <summary>
        /// Called before a download starts. Calling <see cref="IBeforeDownloadCallback.Continue"/> saves the
        /// file; without that call the download is dropped and nothing more is called.
        /// </summary>
        void OnBeforeDownload(ChromiumWebBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);

        /// <summary>
        /// Called once a continued download has ended: <see cref="DownloadItem.IsComplete"/> when the file
        /// was written to <see cref="DownloadItem.FullPath"/>, otherwise <see cref="DownloadItem.IsCancelled"/>.
        /// </summary>
        void OnDownloadUpdated(ChromiumWebBrowser browser, DownloadItem downloadItem);
    }

    /// <summary>
    /// Lets <see cref="IDownloadHandler.OnBeforeDownload"/> accept a download.
    /// </summary>
    public interface IBeforeDownloadCallback
    {
        /// <summary>
        /// Saves the download to the file <paramref name="downloadPath"/> (a full file path).
        /// </summary>
        void Continue(string downloadPath);
    }

    /// <summary>
    /// One download.
    /// </summary>
    public class DownloadItem
    {
        /// <summary>Address the file comes from.</summary>
        public string Url { get; internal set; }

        /// <summary>File name from the server's Content-Disposition, else the last segment of the address.</summary>
        public string SuggestedFileName { get; internal set; }

        /// <summary>Where the file was written; null until then.</summary>
        public string FullPath { get; internal set; }

        /// <summary>True once the whole file is written.</summary>
        public bool IsComplete { get; internal set; }

        /// <summary>True when the download failed after it was continued.</summary>
        public bool IsCancelled { get; internal set; }
    }
}
