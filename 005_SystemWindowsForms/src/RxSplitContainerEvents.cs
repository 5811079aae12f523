/*
 * Wraps a SplitContainer so that its splitter, child-control, layout and appearance events can be
 * observed as sequences of their arguments. The constructor forwards the control to
 * RxContainerControlEvents and stores a typed copy for the getters. Subscriptions add a handler
 * through FromEventPattern and remove it on dispose.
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
	/// Exposes SplitContainer events as observables. As in RxScrollBarEvents, each property read
	/// yields an independent stream that only attaches on subscribe.
	/// </summary>
	public class RxSplitContainerEvents : RxContainerControlEvents
	{
		/// <summary>
		/// The add and remove lambdas read this field at subscribe and dispose time.
		/// </summary>
		private SplitContainer _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxSplitContainerEvents"/> class.
		/// </summary>
		/// <param name="data">The SplitContainer.</param>
		public RxSplitContainerEvents(SplitContainer data)
			: base(data)
		{
			_this = data;
		}

		public IObservable<EventArgs> AutoSizeChanged
		{
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.AutoSizeChanged += h,
				h => _this.AutoSizeChanged -= h) select x.EventArgs;
		}
		public IObservable<ControlEventArgs> ControlAdded
		{
			// ControlEventArgs.Control names the child that was added or, in ControlRemoved below,
			// removed.
			get	=> from x in Observable.FromEventPattern<ControlEventHandler, ControlEventArgs>(
				h => _this.ControlAdded += h,
				h => _this.ControlAdded -= h) select x.EventArgs;
		}
		public IObservable<ControlEventArgs> ControlRemoved
		{
			get	=> from x in Observable.FromEventPattern<ControlEventHandler, ControlEventArgs>(
				h => _this.ControlRemoved += h,
				h => _this.ControlRemoved -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> PaddingChanged
		{
			// PaddingChanged passes empty EventArgs; read Padding from the control.
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.PaddingChanged += h,
				h => _this.PaddingChanged -= h) select x.EventArgs;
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
		public IObservable<SplitterCancelEventArgs> SplitterMoving
		{
			// SplitterCancelEventArgs lets a subscriber veto the move by setting Cancel, which the
			// control only sees if it is set synchronously inside OnNext.
			get	=> from x in Observable.FromEventPattern<SplitterCancelEventHandler, SplitterCancelEventArgs>(
				h => _this.SplitterMoving += h,
				h => _this.SplitterMoving -= h) select x.EventArgs;
		}
		public IObservable<SplitterEventArgs> SplitterMoved
		{
			// SplitterEventArgs reports the splitter position in SplitX and SplitY after the move.
			get	=> from x in Observable.FromEventPattern<SplitterEventHandler, SplitterEventArgs>(
				h => _this.SplitterMoved += h,
				h => _this.SplitterMoved -= h) select x.EventArgs;
		}
		public IObservable<EventArgs> TextChanged
		{
			// Each of these sequences calls its observer on the thread that raised the event, with
			// no scheduler in between.
			get	=> from x in Observable.FromEventPattern<EventHandler, EventArgs>(
				h => _this.TextChanged += h,
				h => _this.TextChanged -= h) select x.EventArgs;
		}
	}
}
