using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    /// <summary>
    /// Wraps the preview control's change events as observables; each property call yields a new
    /// cold stream over the same control.
    /// </summary>
    public class PrintPreviewControlEvents : ControlEvents {
		private PrintPreviewControl _this;
        /// <summary>
        /// Subscribing attaches a handler and disposing the subscription detaches it, so keeping
        /// the subscription keeps the handler on the control.
        /// </summary>
        public IObservable<EventArgs> TextChanged => Observable.FromEventPattern(x => _this.TextChanged += x, x => _this.TextChanged -= x).Select(x => x.EventArgs);
        public IObservable<EventArgs> StartPageChanged => Observable.FromEventPattern(x => _this.StartPageChanged += x, x => _this.StartPageChanged -= x).Select(x => x.EventArgs);
    }
}
