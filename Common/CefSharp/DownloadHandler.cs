using System;
using System.IO;
using CefSharp;
using CefSharp.WinForms;

namespace RENMETIX.Milestone.Common.CefSharp
{
    /// <summary>
    /// Saves every file the web pages download into the user's Downloads folder, under the name
    /// the server suggests, without asking. A file of the same name is overwritten.
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        /// <summary>
        /// The user's Downloads folder; it is created when missing.
        /// </summary>
        public static string DownloadFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");

        public void OnBeforeDownload(ChromiumWebBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            Directory.CreateDirectory(DownloadFolder);
            callback.Continue(Path.Combine(DownloadFolder, Path.GetFileName(downloadItem.SuggestedFileName)));
        }

        public void OnDownloadUpdated(ChromiumWebBrowser browser, DownloadItem downloadItem)
        {
            // Nothing to do: the file is already in place when the download completes.
        }
    }
}
