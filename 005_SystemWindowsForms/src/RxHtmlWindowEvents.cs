using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms.VisualStyles;

namespace System.Windows.Forms
{
    /// <summary>
    /// Each property below builds a new cold observable on every read. The handler is attached to
    /// the window's event only when a subscriber arrives, and detached when that subscription is
    /// disposed. Two subscriptions add two separate handlers. These streams never complete, so
    /// subscribers must dispose them to release the window.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class RxHtmlWindowEvents
    {
        /// <summary>
        /// The window whose events are forwarded. It is read inside the add and remove lambdas, so
        /// its value at subscribe time decides which window is attached. A later change does not
        /// move existing subscriptions.
        /// </summary>
        private HtmlWindow _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxHtmlWindowEvents"/> class.
        /// </summary>
        /// <param name="data">The HtmlWindow.</param>
        public RxHtmlWindowEvents(HtmlWindow data)
        {
            _this = data;
        }

        ///<summary>
        ///Occurs when an error occurs while an ActiveX control on the page being displayed by the System.Windows.Forms.WebBrowser control is
        ///loading data.
        ///</summary>
        public IObservable<HtmlElementErrorEventArgs> Error => Observable.FromEventPattern<HtmlElementErrorEventHandler, HtmlElementErrorEventArgs>(
                     x => _this.Error += x,
                     x => _this.Error -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a web page in the System.Windows.Forms.WebBrowser control receives focus.
        ///</summary>
        public IObservable<HtmlElementEventArgs> GotFocus => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.GotFocus += x,
                     x => _this.GotFocus -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs after a web page in the System.Windows.Forms.WebBrowser control has completed loading.
        ///</summary>
        public IObservable<HtmlElementEventArgs> Load => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.Load += x,
                     x => _this.Load -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a web page in the System.Windows.Forms.WebBrowser control loses focus.
        ///</summary>
        public IObservable<HtmlElementEventArgs> LostFocus => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.LostFocus += x,
                     x => _this.LostFocus -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the System.Windows.Forms.WebBrowser control is resized.
        ///</summary>
        public IObservable<HtmlElementEventArgs> Resize => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.Resize += x,
                     x => _this.Resize -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a web page in the System.Windows.Forms.WebBrowser control is scrolled.
        ///</summary>
        public IObservable<HtmlElementEventArgs> Scroll => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.Scroll += x,
                     x => _this.Scroll -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs after the System.Windows.Forms.WebBrowser is removed from a web page.
        ///</summary>
        public IObservable<HtmlElementEventArgs> Unload => Observable.FromEventPattern<HtmlElementEventHandler, HtmlElementEventArgs>(
                     x => _this.Unload += x,
                     x => _this.Unload -= x)
                    .Select(x => x.EventArgs);
    }
}
