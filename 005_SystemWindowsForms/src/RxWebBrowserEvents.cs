/*
 * Exposes the WebBrowser-only events as observables, on top of the WebBrowserBase events the base
 * class already wraps. Each property builds a fresh observable with FromEventPattern: subscribing
 * adds a handler to the browser held in _this, and disposing the subscription removes it. The
 * Select step drops the sender and passes on only the event arguments, the same shape the base
 * class gets through FromEvent.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxWebBrowserEvents : RxWebBrowserBaseEvents
    {
        /// <summary>
        /// Set by the constructor; every subscription reaches the events through this browser.
        /// </summary>
        private WebBrowser _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxWebBrowserEvents"/> class.
        /// </summary>
        /// <param name="data">The WebBrowser.</param>
        public RxWebBrowserEvents(WebBrowser data)
            : base(data)
        {
            // The base class keeps its own copy typed as WebBrowserBase, so this WebBrowser-typed
            // copy is what reaches the events that only WebBrowser declares.
            _this = data;
        }

        /// <summary>
        /// Each read of the property returns a new observable that attaches nothing until someone
        /// subscribes; every subscriber then adds its own handler to PaddingChanged.
        /// </summary>
        public IObservable<EventArgs> PaddingChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.PaddingChanged += x, x => _this.PaddingChanged -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> CanGoBackChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.CanGoBackChanged += x, x => _this.CanGoBackChanged -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> CanGoForwardChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.CanGoForwardChanged += x, x => _this.CanGoForwardChanged -= x).Select(x => x.EventArgs);

        public IObservable<WebBrowserDocumentCompletedEventArgs> DocumentCompleted => Observable
            .FromEventPattern<WebBrowserDocumentCompletedEventHandler, WebBrowserDocumentCompletedEventArgs>(
                x => _this.DocumentCompleted += x, x => _this.DocumentCompleted -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> DocumentTitleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.DocumentTitleChanged += x, x => _this.DocumentTitleChanged -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> EncryptionLevelChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.EncryptionLevelChanged += x, x => _this.EncryptionLevelChanged -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> FileDownload => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.FileDownload += x, x => _this.FileDownload -= x).Select(x => x.EventArgs);

        public IObservable<WebBrowserNavigatedEventArgs> Navigated => Observable
            .FromEventPattern<WebBrowserNavigatedEventHandler, WebBrowserNavigatedEventArgs>(
                x => _this.Navigated += x, x => _this.Navigated -= x).Select(x => x.EventArgs);

        /// <summary>
        /// The arguments object is passed on by reference, so a subscriber that sets Cancel while
        /// handling the value is changing the same object the browser raised.
        /// </summary>
        public IObservable<WebBrowserNavigatingEventArgs> Navigating => Observable
            .FromEventPattern<WebBrowserNavigatingEventHandler, WebBrowserNavigatingEventArgs>(
                x => _this.Navigating += x, x => _this.Navigating -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Passes on the browser's own CancelEventArgs instance, just as Navigating does.
        /// </summary>
        public IObservable<System.ComponentModel.CancelEventArgs> NewWindow => Observable
            .FromEventPattern<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>(
                x => _this.NewWindow += x, x => _this.NewWindow -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Emits one value per ProgressChanged raise, with no buffering or throttling in between.
        /// </summary>
        public IObservable<WebBrowserProgressChangedEventArgs> ProgressChanged => Observable
            .FromEventPattern<WebBrowserProgressChangedEventHandler, WebBrowserProgressChangedEventArgs>(
                x => _this.ProgressChanged += x, x => _this.ProgressChanged -= x).Select(x => x.EventArgs);

        public IObservable<EventArgs> StatusTextChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
            x => _this.StatusTextChanged += x, x => _this.StatusTextChanged -= x).Select(x => x.EventArgs);
    }
}
