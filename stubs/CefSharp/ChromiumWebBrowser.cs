// Stand-in for CefSharp.WinForms (the browser control), written from the project's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mime;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    /// <summary>
    /// A browser control without a renderer: it shows the address it was asked to load on a label,
    /// requests that address (HTTP GET) and raises <see cref="FrameLoadEnd"/> when the server answered,
    /// or <see cref="LoadError"/> when the address cannot be reached. Answers that are downloads go to
    /// <see cref="DownloadHandler"/>. Scripts it is asked to run are recorded in <see cref="ExecutedScripts"/>.
    /// Both events are raised on a background thread, as a real browser engine does.
    /// </summary>
    public class ChromiumWebBrowser : Control
    {
        private readonly Label addressLabel;
        private readonly List<string> executedScripts = new List<string>();

        /// <summary>
        /// Counts loads, so that only the answer to the latest one is reported.
        /// </summary>
        private int loadNumber;

        /// <summary>
        /// Creates the browser. A non-empty <paramref name="address"/> is loaded once the control's
        /// window is created.
        /// </summary>
        public ChromiumWebBrowser(string address)
        {
            addressLabel = new Label { Dock = DockStyle.Fill };
            Controls.Add(addressLabel);
            ShowAddress(address, null);
            Address = address;
        }

        /// <summary>
        /// A page could not be loaded.
        /// </summary>
        public event EventHandler<LoadErrorEventArgs> LoadError;

        /// <summary>
        /// A page has been loaded.
        /// </summary>
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        /// <summary>
        /// The address last asked for.
        /// </summary>
        public string Address { get; private set; }

        public BrowserSettings BrowserSettings { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        /// <summary>
        /// The scripts passed to <see cref="ExecuteScriptAsync"/>, oldest first.
        /// </summary>
        public IReadOnlyList<string> ExecutedScripts
        {
            get
            {
                lock (executedScripts)
                {
                    return executedScripts.ToArray();
                }
            }
        }

        /// <summary>
        /// Loads <paramref name="url"/> in place of the current page.
        /// </summary>
        public void Load(string url)
        {
            Address = url;
            var number = System.Threading.Interlocked.Increment(ref loadNumber);
            ShowAddress(url, "Loading...");
            Task.Run(() => Request(url, number));
        }

        /// <summary>
        /// Runs <paramref name="script"/> in the current page without waiting for it. The stand-in
        /// has no script engine and only records the script.
        /// </summary>
        public void ExecuteScriptAsync(string script)
        {
            lock (executedScripts)
            {
                executedScripts.Add(script);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (loadNumber == 0 && !string.IsNullOrEmpty(Address))
            {
                Load(Address);
            }
        }

        private void Request(string url, int number)
        {
            int statusCode;
            try
            {
                var request = WebRequest.Create(url);
                if (request is HttpWebRequest httpRequest && Cef.Settings?.AcceptsAnyCertificate == true)
                {
                    httpRequest.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
                }

                using (var response = request.GetResponse())
                {
                    statusCode = response is HttpWebResponse httpResponse ? (int)httpResponse.StatusCode : 200;
                    if (IsDownload(response))
                    {
                        ShowAddress(url, "Download");
                        Download(url, response);
                        return;
                    }
                }
            }
            catch (WebException exception) when (exception.Response is HttpWebResponse errorResponse)
            {
                statusCode = (int)errorResponse.StatusCode;
                errorResponse.Dispose();
            }
            catch (Exception exception)
            {
                if (number == loadNumber)
                {
                    ShowAddress(url, exception.Message);
                    LoadError?.Invoke(this, new LoadErrorEventArgs(url, exception.Message));
                }

                return;
            }

            if (number == loadNumber)
            {
                ShowAddress(url, $"HTTP {statusCode}");
                FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(url, statusCode));
            }
        }

        private static bool IsDownload(WebResponse response)
        {
            var disposition = response.Headers["Content-Disposition"];
            return (disposition != null && disposition.TrimStart().StartsWith("attachment", StringComparison.OrdinalIgnoreCase))
                || (response.ContentType ?? string.Empty).StartsWith("application/octet-stream", StringComparison.OrdinalIgnoreCase);
        }

        private void Download(string url, WebResponse response)
        {
            var item = new DownloadItem { Url = url, SuggestedFileName = SuggestedFileName(url, response) };
            var callback = new BeforeDownloadCallback();
            var handler = DownloadHandler;
            handler?.OnBeforeDownload(this, item, callback);
            if (handler == null || callback.DownloadPath == null)
            {
                return;
            }

            try
            {
                using (var body = response.GetResponseStream())
                using (var file = File.Create(callback.DownloadPath))
                {
                    body.CopyTo(file);
                }

                item.FullPath = callback.DownloadPath;
                item.IsComplete = true;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is WebException)
            {
                item.IsCancelled = true;
            }

            handler.OnDownloadUpdated(this, item);
        }

        private static string SuggestedFileName(string url, WebResponse response)
        {
            var disposition = response.Headers["Content-Disposition"];
            if (disposition != null)
            {
                try
                {
                    var fileName = new ContentDisposition(disposition).FileName;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        return fileName;
                    }
                }
                catch (FormatException)
                {
                    // An unreadable header falls back to the address.
                }
            }

            return Path.GetFileName(response.ResponseUri.AbsolutePath);
        }

        private void ShowAddress(string url, string state)
        {
            var text = state == null ? url : url + Environment.NewLine + state;
            if (IsHandleCreated && InvokeRequired)
            {
                if (!IsDisposed)
                {
                    BeginInvoke((Action)(() => addressLabel.Text = text));
                }
            }
            else
            {
                addressLabel.Text = text;
            }
        }

        private sealed class BeforeDownloadCallback : IBeforeDownloadCallback
        {
            public string DownloadPath { get; private set; }

            public void Continue(string downloadPath)
            {
                DownloadPath = downloadPath;
            }
        }
    }
}
