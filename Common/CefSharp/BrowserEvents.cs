using System;
using System.Reactive.Linq;
using CefSharp;
using CefSharp.WinForms;

namespace RENMETIX.Milestone.Common.CefSharp
{
    /// <summary>
    /// Gives the browser events as observables, in the way the Events() wrappers do for the
    /// WinForms controls.
    /// </summary>
    public static class BrowserEventsExtensions
    {
        /// <summary>
        /// Returns the observable events of the given browser.
        /// </summary>
        public static RxChromiumWebBrowserEvents BrowserEvents(this ChromiumWebBrowser data)
        {
            return new RxChromiumWebBrowserEvents(data);
        }
    }

    /// <summary>
    /// The browser events that the web views observe. The browser raises them off the UI thread.
    /// </summary>
    public class RxChromiumWebBrowserEvents
    {
        private readonly ChromiumWebBrowser _data;

        public RxChromiumWebBrowserEvents(ChromiumWebBrowser data)
        {
            _data = data;
        }

        /// <summary>
        /// Exposes the <see cref="ChromiumWebBrowser.LoadError"/> event as an observable LoadErrorEventArgs.
        /// </summary>
        public IObservable<LoadErrorEventArgs> LoadError =>
            Observable.FromEvent<EventHandler<LoadErrorEventArgs>, LoadErrorEventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.LoadError += x,
                x => _data.LoadError -= x);

        /// <summary>
        /// Exposes the <see cref="ChromiumWebBrowser.FrameLoadEnd"/> event as an observable FrameLoadEndEventArgs.
        /// </summary>
        public IObservable<FrameLoadEndEventArgs> FrameLoadEnd =>
            Observable.FromEvent<EventHandler<FrameLoadEndEventArgs>, FrameLoadEndEventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.FrameLoadEnd += x,
                x => _data.FrameLoadEnd -= x);
    }
}
