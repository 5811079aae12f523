// Stand-in for CefSharp.WinForms (CefSettings), written from the project's callers.
using System.Collections.Generic;

namespace CefSharp.WinForms
{
    /// <summary>
    /// Engine settings passed to <see cref="Cef.Initialize"/>.
    /// </summary>
    public class CefSettings
    {
        /// <summary>
        /// Port of the remote debugger. Kept only; the stand-in has no debugger.
        /// </summary>
        public int RemoteDebuggingPort { get; set; }

        /// <summary>
        /// Folder of the browser cache. Kept only; the stand-in caches nothing.
        /// </summary>
        public string CachePath { get; set; }

        /// <summary>
        /// When true (or with the command-line switch "ignore-certificate-errors"), browsers accept
        /// any server certificate.
        /// </summary>
        public bool IgnoreCertificateErrors { get; set; }

        /// <summary>
        /// Engine command-line switches and their values.
        /// </summary>
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();

        internal bool AcceptsAnyCertificate => IgnoreCertificateErrors || CefCommandLineArgs.ContainsKey("ignore-certificate-errors");
    }
}
