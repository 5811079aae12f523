/*
 * Exposes the events of a ScrollBar as observables that yield only the event arguments. The
 * constructor passes the control to RxControlEvents and keeps a typed reference for the getters.
 * Each property is a query expression over FromEventPattern, so reading it costs nothing until a
 * subscription adds a handler, and disposing that subscription removes it again. The sequences do
 * not complete on their own, so subscriptions last until disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
	/// <summary>
	/// Two reads of one property give two independent sequences, each adding its own handler to the
	/// control when subscribed.
	/// </summary>
	public class RxScrollBarEvents : RxControlEvents
	{
		/// <summary>
		/// Set by the constructor; every subscribe adds its handler to this control.
		/// </summary>
		private ScrollBar _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxScrollBarEvents"/> class.
		/// </summary>
		/// <param name="data">The ScrollBar.</param>
		public RxScrollBarEvents(ScrollBar data)
			: base(data)
		{
			_this = data;
		}

		public IObservable<EventArgs> AutoSizeChanged
		{
			// The query expression is the same as calling Select(x => x.EventArgs) on the event
			// pattern sequence; the sender is dropped.
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.AutoSizeChanged += h,
				h => _this.AutoSizeChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> BackColorChanged
		{
			// Appearance streams like this one fire after the property is set, so the new color is
			// read from the control.
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.BackColorChanged += h,
				h => _this.BackColorChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> BackgroundImageChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.BackgroundImageChanged += h,
				h => _this.BackgroundImageChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> BackgroundImageLayoutChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.BackgroundImageLayoutChanged += h,
				h => _this.BackgroundImageLayoutChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> ForeColorChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.ForeColorChanged += h,
				h => _this.ForeColorChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> FontChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.FontChanged += h,
				h => _this.FontChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> ImeModeChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.ImeModeChanged += h,
				h => _this.ImeModeChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> TextChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.TextChanged += h,
				h => _this.TextChanged -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> Click
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.Click += h,
				h => _this.Click -= h) select x.EventArgs;
		}
		public IObservable<PaintEventArgs> Paint
		{
			// PaintEventArgs.Graphics is only valid while the Paint event runs, so drawing must
			// happen inside OnNext and not after a scheduler hop.
			get	=> from x in Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(
				h => _this.Paint += h,
				h => _this.Paint -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> DoubleClick
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.DoubleClick += h,
				h => _this.DoubleClick -= h) select x.EventArgs;
		}
		public IObservable<MouseEventArgs> MouseClick
		{
			// MouseEventArgs carries Button, Clicks and the pointer position relative to the
			// control.
			get	=> from x in Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
				h => _this.MouseClick += h,
				h => _this.MouseClick -= h) select x.EventArgs;
		}
		public IObservable<MouseEventArgs> MouseDoubleClick
		{
			get	=> from x in Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
				h => _this.MouseDoubleClick += h,
				h => _this.MouseDoubleClick -= h) select x.EventArgs;
		}
		public IObservable<MouseEventArgs> MouseDown
		{
			get	=> from x in Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
				h => _this.MouseDown += h,
				h => _this.MouseDown -= h) select x.EventArgs;
		}
		public IObservable<MouseEventArgs> MouseUp
		{
			get	=> from x in Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
				h => _this.MouseUp += h,
				h => _this.MouseUp -= h) select x.EventArgs;
		}
		public IObservable<MouseEventArgs> MouseMove
		{
			// MouseMove is raised on every pointer movement over the bar, so heavy work in a
			// subscriber runs that often unless throttled.
			get	=> from x in Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
				h => _this.MouseMove += h,
				h => _this.MouseMove -= h) select x.EventArgs;
		}
		public IObservable<ScrollEventArgs> Scroll
		{
			// ScrollEventArgs has Type, OldValue and NewValue; a subscriber that changes NewValue
			// must do so inside OnNext for the control to use it.
			get	=> from x in Observable.FromEventPattern<ScrollEventHandler, ScrollEventArgs>(
				h => _this.Scroll += h,
				h => _this.Scroll -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> ValueChanged
		{
			// ValueChanged passes empty EventArgs, so the current Value is read from the control.
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.ValueChanged += h,
				h => _this.ValueChanged -= h) select x.EventArgs;
		}
	}
}
