/*
 * Turns each property-change event of one DataGridTableStyle into an IObservable of its EventArgs,
 * on top of the component events that the base RxComponentEvents exposes for the same object.
 * Every property is expression-bodied, so each read builds a new observable. Subscribing runs the
 * add lambda against the stored style, and disposing runs the remove lambda. The streams never
 * complete on their own, so a subscriber has to dispose its subscription to take the handler off
 * the style.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
	public partial class RxDataGridTableStyleEvents : System.ComponentModel.RxComponentEvents
	{
		/// <summary>
		/// Set by the constructor. Every stream below reads this field only when a subscriber
		/// attaches.
		/// </summary>
		private DataGridTableStyle _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxDataGridTableStyleEvents"/> class.
		/// </summary>
		/// <param name="data">The DataGridTableStyle.</param>
		public RxDataGridTableStyleEvents(DataGridTableStyle data)
			: base(data)
		{
			// The same object also goes to the base constructor; keeping a typed copy here gives
			// the lambdas below access to the style-specific events. No null check happens in this
			// body.
			_this = data;
		}

		/// <summary>
		/// Select keeps only the EventArgs and drops the sender, so a subscriber that needs the
		/// style must hold its own reference. Two reads of this property give two separate
		/// observables. Subscribing to both puts two handlers on the style, and one raise of
		/// AllowSortingChanged then reaches both subscribers.
		/// </summary>
		public IObservable<EventArgs> AllowSortingChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AllowSortingChanged += x, x => _this.AllowSortingChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> AlternatingBackColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AlternatingBackColorChanged += x, x => _this.AlternatingBackColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> BackColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackColorChanged += x, x => _this.BackColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> ForeColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ForeColorChanged += x, x => _this.ForeColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> GridLineColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.GridLineColorChanged += x, x => _this.GridLineColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> GridLineStyleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.GridLineStyleChanged += x, x => _this.GridLineStyleChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> HeaderBackColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.HeaderBackColorChanged += x, x => _this.HeaderBackColorChanged -= x).Select(x => x.EventArgs);
		/// <summary>
		/// The EventArgs carries no data, so the new header font has to be read from the style
		/// itself.
		/// </summary>
		public IObservable<EventArgs> HeaderFontChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.HeaderFontChanged += x, x => _this.HeaderFontChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> HeaderForeColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.HeaderForeColorChanged += x, x => _this.HeaderForeColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> LinkColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.LinkColorChanged += x, x => _this.LinkColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> LinkHoverColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.LinkHoverColorChanged += x, x => _this.LinkHoverColorChanged -= x).Select(x => x.EventArgs);
		/// <summary>
		/// The size events follow the same pattern: the args carry no width or height. A subscriber
		/// that reacts to a change of, say, PreferredColumnWidth reads the current value off the
		/// style when the notification arrives.
		/// </summary>
		public IObservable<EventArgs> PreferredColumnWidthChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.PreferredColumnWidthChanged += x, x => _this.PreferredColumnWidthChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> PreferredRowHeightChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.PreferredRowHeightChanged += x, x => _this.PreferredRowHeightChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> ColumnHeadersVisibleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ColumnHeadersVisibleChanged += x, x => _this.ColumnHeadersVisibleChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> RowHeadersVisibleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.RowHeadersVisibleChanged += x, x => _this.RowHeadersVisibleChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> RowHeaderWidthChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.RowHeaderWidthChanged += x, x => _this.RowHeaderWidthChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> SelectionBackColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.SelectionBackColorChanged += x, x => _this.SelectionBackColorChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> SelectionForeColorChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.SelectionForeColorChanged += x, x => _this.SelectionForeColorChanged -= x).Select(x => x.EventArgs);
		/// <summary>
		/// While a subscription is live, the style holds a delegate that leads to the observer. An
		/// undisposed subscription therefore keeps its observer reachable for as long as the style
		/// is.
		/// </summary>
		public IObservable<EventArgs> MappingNameChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MappingNameChanged += x, x => _this.MappingNameChanged -= x).Select(x => x.EventArgs);
		public IObservable<EventArgs> ReadOnlyChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ReadOnlyChanged += x, x => _this.ReadOnlyChanged -= x).Select(x => x.EventArgs);
	}
}
