/*
 * Exposes the PrintPreviewControl's TextChanged and StartPageChanged events as observables of
 * their EventArgs, adding a handler per subscription and removing it on dispose.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxPrintPreviewControlEvents : RxControlEvents {
		private PrintPreviewControl _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxPrintPreviewControlEvents"/> class.
		/// </summary>
		/// <param name="data">The PrintPreviewControl.</param>
		public RxPrintPreviewControlEvents(PrintPreviewControl data)
			: base(data)
		{
			_this = data;
		}

        public IObservable<EventArgs> TextChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TextChanged += x, x => _this.TextChanged -= x).Select(x => x.EventArgs);
        /// <summary>
        /// The EventArgs is empty, so a subscriber reads the new StartPage from the control.
        /// </summary>
        public IObservable<EventArgs> StartPageChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.StartPageChanged += x, x => _this.StartPageChanged -= x).Select(x => x.EventArgs);
    }
}
