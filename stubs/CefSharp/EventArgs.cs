// Stand-in for CefSharp (browser event arguments), written from the project's callers.
using System;

namespace CefSharp
{
    /// <summary>
    /// A page could not be loaded (no server, bad address, ...).
    /// </summary>
    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(string failedUrl, string errorText)
        {
            FailedUrl = failedUrl;
            ErrorText = errorText;
        }

        /// <summary>The address that failed.</summary>
        public string FailedUrl { get; }

        /// <summary>Why it failed.</summary>
        public string ErrorText { get; }
    }

    /// <summary>
    /// A page has been loaded; error pages of the server (e.g. 404) count as loaded.
    /// </summary>
    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url, int httpStatusCode)
        {
            Url = url;
            HttpStatusCode = httpStatusCode;
        }

        /// <summary>The loaded address.</summary>
        public string Url { get; }

        /// <summary>The server's HTTP status code (200 for a file).</summary>
        public int HttpStatusCode { get; }
    }
}
