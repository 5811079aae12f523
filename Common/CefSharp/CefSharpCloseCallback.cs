using System;
using CefSharp.WinForms;

namespace RENMETIX.Milestone.Common.CefSharp
{
    /// <summary>
    /// Bound into the page as "cefSharpCb": the page calls cefSharpCb.close() when it is done,
    /// which closes the window that hosts the browser (e.g. the channel edit dialog).
    /// </summary>
    public class CefSharpCloseCallback
    {
        private readonly ChromiumWebBrowser browser;

        public CefSharpCloseCallback(ChromiumWebBrowser browser)
        {
            this.browser = browser;
        }

        /// <summary>
        /// Page calls arrive on a browser thread, so the form is looked up and closed on the UI
        /// thread. A browser that is in no form closes nothing.
        /// </summary>
        public void Close()
        {
            browser.BeginInvoke((Action)(() => browser.FindForm()?.Close()));
        }
    }
}
