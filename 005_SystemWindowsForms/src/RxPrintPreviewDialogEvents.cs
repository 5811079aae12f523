/*
 * Exposes a PrintPreviewDialog's property-change events as Rx observable streams, on top of the
 * RxFormEvents base, which is given the same dialog. Each property builds a new observable every
 * time it is read, and nothing is attached to the dialog until someone subscribes. Subscribing
 * attaches an EventHandler to the matching dialog event, and disposing the subscription detaches
 * it, so every subscriber gets its own handler. Subscribers receive only the EventArgs, because
 * the Select drops the sender.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    /// <summary>
    /// Keeps no subscriptions of its own, so the dialog holds one of this class's handlers only
    /// while a caller's subscription is live.
    /// </summary>
    public class RxPrintPreviewDialogEvents : RxFormEvents {
		/// <summary>
		/// This is the dialog whose events are bridged. It is set only in the constructor and read
		/// by every observable below. A null here shows up only when a stream is subscribed,
		/// because that is when the add lambda dereferences it.
		/// </summary>
		private PrintPreviewDialog _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxPrintPreviewDialogEvents"/> class.
		/// </summary>
		/// <param name="data">The PrintPreviewDialog.</param>
		public RxPrintPreviewDialogEvents(PrintPreviewDialog data)
			: base(data)
		{
			// This subclass keeps its own field typed as PrintPreviewDialog so the dialog-specific
			// events below can be reached through it.
			_this = data;
		}

        /// <summary>
        /// The pattern used by every property: the add lambda runs on subscribe and the remove
        /// lambda runs on dispose. Two subscribers to AutoSizeChanged therefore put two handlers on
        /// the dialog, and each one receives every event.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AutoSizeChanged += x, x => _this.AutoSizeChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> AutoValidateChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AutoValidateChanged += x, x => _this.AutoValidateChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> BackColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackColorChanged += x, x => _this.BackColorChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> ContextMenuStripChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ContextMenuStripChanged += x, x => _this.ContextMenuStripChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> MaximumSizeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MaximumSizeChanged += x, x => _this.MaximumSizeChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> MarginChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MarginChanged += x, x => _this.MarginChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> MinimumSizeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MinimumSizeChanged += x, x => _this.MinimumSizeChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> PaddingChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.PaddingChanged += x, x => _this.PaddingChanged -= x).Select(x => x.EventArgs);
        /// <summary>
        /// FromEventPattern is given no scheduler, so observers run synchronously on the thread
        /// that raises SizeChanged, which is normally the dialog's UI thread.
        /// </summary>
        public IObservable<EventArgs> SizeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.SizeChanged += x, x => _this.SizeChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> CausesValidationChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CausesValidationChanged += x, x => _this.CausesValidationChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> EnabledChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.EnabledChanged += x, x => _this.EnabledChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> LocationChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.LocationChanged += x, x => _this.LocationChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> CursorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CursorChanged += x, x => _this.CursorChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackgroundImageChanged += x, x => _this.BackgroundImageChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackgroundImageLayoutChanged += x, x => _this.BackgroundImageLayoutChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> ImeModeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ImeModeChanged += x, x => _this.ImeModeChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> VisibleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.VisibleChanged += x, x => _this.VisibleChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> ForeColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ForeColorChanged += x, x => _this.ForeColorChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> RightToLeftChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.RightToLeftChanged += x, x => _this.RightToLeftChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> RightToLeftLayoutChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.RightToLeftLayoutChanged += x, x => _this.RightToLeftLayoutChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> TabStopChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TabStopChanged += x, x => _this.TabStopChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> TextChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TextChanged += x, x => _this.TextChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> DockChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DockChanged += x, x => _this.DockChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> FontChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.FontChanged += x, x => _this.FontChanged -= x).Select(x => x.EventArgs);
        /// <summary>
        /// This has the same shape as the other properties: the dialog raises ContextMenuChanged,
        /// the attached handler forwards its EventArgs to the subscriber, and disposing the
        /// subscription removes that handler.
        /// </summary>
        public IObservable<EventArgs> ContextMenuChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ContextMenuChanged += x, x => _this.ContextMenuChanged -= x).Select(x => x.EventArgs);
    }
}
