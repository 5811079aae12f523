/*
 * Exposes each event of a ToolStripItem as an IObservable of its event args, for use with Rx
 * operators instead of += handlers. Every property getter returns a new, lazy sequence built by
 * Observable.FromEventPattern. Nothing is attached to _this until Subscribe runs the add lambda,
 * and disposing the subscription runs the remove lambda. The sender is projected away, so a
 * subscriber sees only the args. These sequences never complete on their own, so only disposal
 * detaches the handler. Derived wrapper classes inherit these streams and add their own.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class ToolStripItemEvents : ComponentEvents
    {


        /// <summary>
        /// This is the item whose events are wrapped. The lambdas capture the wrapper, not the
        /// item, so _this is read when a subscription is made and read again when it is disposed,
        /// not when the property is fetched.
        /// </summary>
        private ToolStripItem _this;


		#region Events Property AvailableChanged ToolStripItemEvents
		/// <summary>
		/// Every property below follows this pattern. The first type argument is the delegate type
		/// of the event and the second is its args type. The two lambdas receive the handler Rx
		/// creates, and Select(x =&gt; x.EventArgs) maps each EventPattern to its args, dropping
		/// the sender.
		/// </summary>
		public IObservable<EventArgs> AvailableChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AvailableChanged += x, x => _this.AvailableChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //AvailableChanged


		#region Events Property BackColorChanged ToolStripItemEvents
		public IObservable<EventArgs> BackColorChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackColorChanged += x, x => _this.BackColorChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //BackColorChanged


		#region Events Property Click ToolStripItemEvents
		/// <summary>
		/// Each read of Click yields a separate observable. Reading it twice and subscribing to
		/// both attaches two handlers, so each subscriber gets its own notification per click.
		/// </summary>
		public IObservable<EventArgs> Click{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.Click += x, x => _this.Click -= x ).Select(x => x.EventArgs);}}
		#endregion //Click


		#region Events Property DisplayStyleChanged ToolStripItemEvents
		public IObservable<EventArgs> DisplayStyleChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DisplayStyleChanged += x, x => _this.DisplayStyleChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //DisplayStyleChanged


		#region Events Property DoubleClick ToolStripItemEvents
		public IObservable<EventArgs> DoubleClick{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DoubleClick += x, x => _this.DoubleClick -= x ).Select(x => x.EventArgs);}}
		#endregion //DoubleClick


		#region Events Property DragDrop ToolStripItemEvents
		/// <summary>
		/// The args object passed on is the same one the item raised, not a copy. A subscriber that
		/// sets Effect on it changes the value seen by the code that raised DragDrop, and DragEnter
		/// and DragOver work the same way.
		/// </summary>
		public IObservable<DragEventArgs> DragDrop{ get	{ return Observable.FromEventPattern<DragEventHandler, DragEventArgs>(x => _this.DragDrop += x, x => _this.DragDrop -= x ).Select(x => x.EventArgs);}}
		#endregion //DragDrop


		#region Events Property DragEnter ToolStripItemEvents
		public IObservable<DragEventArgs> DragEnter{ get	{ return Observable.FromEventPattern<DragEventHandler, DragEventArgs>(x => _this.DragEnter += x, x => _this.DragEnter -= x ).Select(x => x.EventArgs);}}
		#endregion //DragEnter


		#region Events Property DragOver ToolStripItemEvents
		public IObservable<DragEventArgs> DragOver{ get	{ return Observable.FromEventPattern<DragEventHandler, DragEventArgs>(x => _this.DragOver += x, x => _this.DragOver -= x ).Select(x => x.EventArgs);}}
		#endregion //DragOver


		#region Events Property DragLeave ToolStripItemEvents
		public IObservable<EventArgs> DragLeave{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DragLeave += x, x => _this.DragLeave -= x ).Select(x => x.EventArgs);}}
		#endregion //DragLeave


		#region Events Property EnabledChanged ToolStripItemEvents
		public IObservable<EventArgs> EnabledChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.EnabledChanged += x, x => _this.EnabledChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //EnabledChanged


		#region Events Property ForeColorChanged ToolStripItemEvents
		public IObservable<EventArgs> ForeColorChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ForeColorChanged += x, x => _this.ForeColorChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //ForeColorChanged


		#region Events Property GiveFeedback ToolStripItemEvents
		/// <summary>
		/// The drag streams' reference rule holds here too: writes to these args, such as
		/// UseDefaultCursors, land on the object the item raised.
		/// </summary>
		public IObservable<GiveFeedbackEventArgs> GiveFeedback{ get	{ return Observable.FromEventPattern<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(x => _this.GiveFeedback += x, x => _this.GiveFeedback -= x ).Select(x => x.EventArgs);}}
		#endregion //GiveFeedback


		#region Events Property LocationChanged ToolStripItemEvents
		public IObservable<EventArgs> LocationChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.LocationChanged += x, x => _this.LocationChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //LocationChanged


		#region Events Property MouseDown ToolStripItemEvents
		/// <summary>
		/// MouseDown, MouseMove and MouseUp carry MouseEventArgs with the button and position.
		/// Because the sender is dropped, a subscriber knows the item only by which wrapper it
		/// subscribed to.
		/// </summary>
		public IObservable<MouseEventArgs> MouseDown{ get	{ return Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(x => _this.MouseDown += x, x => _this.MouseDown -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseDown


		#region Events Property MouseEnter ToolStripItemEvents
		public IObservable<EventArgs> MouseEnter{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MouseEnter += x, x => _this.MouseEnter -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseEnter


		#region Events Property MouseLeave ToolStripItemEvents
		public IObservable<EventArgs> MouseLeave{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MouseLeave += x, x => _this.MouseLeave -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseLeave


		#region Events Property MouseHover ToolStripItemEvents
		public IObservable<EventArgs> MouseHover{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MouseHover += x, x => _this.MouseHover -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseHover


		#region Events Property MouseMove ToolStripItemEvents
		public IObservable<MouseEventArgs> MouseMove{ get	{ return Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(x => _this.MouseMove += x, x => _this.MouseMove -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseMove


		#region Events Property MouseUp ToolStripItemEvents
		public IObservable<MouseEventArgs> MouseUp{ get	{ return Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(x => _this.MouseUp += x, x => _this.MouseUp -= x ).Select(x => x.EventArgs);}}
		#endregion //MouseUp


		#region Events Property OwnerChanged ToolStripItemEvents
		public IObservable<EventArgs> OwnerChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.OwnerChanged += x, x => _this.OwnerChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //OwnerChanged


		#region Events Property Paint ToolStripItemEvents
		/// <summary>
		/// The Graphics in PaintEventArgs belongs to a single paint pass. A subscriber should draw
		/// during OnNext rather than keep the args for later, for example after an ObserveOn hop.
		/// </summary>
		public IObservable<PaintEventArgs> Paint{ get	{ return Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(x => _this.Paint += x, x => _this.Paint -= x ).Select(x => x.EventArgs);}}
		#endregion //Paint


		#region Events Property QueryContinueDrag ToolStripItemEvents
		/// <summary>
		/// The raising code reads Action from this same args object, so a value a subscriber sets
		/// there goes back to it.
		/// </summary>
		public IObservable<QueryContinueDragEventArgs> QueryContinueDrag{ get	{ return Observable.FromEventPattern<QueryContinueDragEventHandler, QueryContinueDragEventArgs>(x => _this.QueryContinueDrag += x, x => _this.QueryContinueDrag -= x ).Select(x => x.EventArgs);}}
		#endregion //QueryContinueDrag


		#region Events Property QueryAccessibilityHelp ToolStripItemEvents
		/// <summary>
		/// QueryAccessibilityHelpEventArgs has its own delegate type, so FromEventPattern needs
		/// that handler type as its first type argument to hook the event.
		/// </summary>
		public IObservable<QueryAccessibilityHelpEventArgs> QueryAccessibilityHelp{ get	{ return Observable.FromEventPattern<QueryAccessibilityHelpEventHandler, QueryAccessibilityHelpEventArgs>(x => _this.QueryAccessibilityHelp += x, x => _this.QueryAccessibilityHelp -= x ).Select(x => x.EventArgs);}}
		#endregion //QueryAccessibilityHelp


		#region Events Property RightToLeftChanged ToolStripItemEvents
		public IObservable<EventArgs> RightToLeftChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.RightToLeftChanged += x, x => _this.RightToLeftChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //RightToLeftChanged


		#region Events Property TextChanged ToolStripItemEvents
		public IObservable<EventArgs> TextChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TextChanged += x, x => _this.TextChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //TextChanged


		#region Events Property VisibleChanged ToolStripItemEvents
		/// <summary>
		/// This is the last of the item-level streams. Like the others, it stays attached to _this
		/// until its subscription is disposed.
		/// </summary>
		public IObservable<EventArgs> VisibleChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.VisibleChanged += x, x => _this.VisibleChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //VisibleChanged
    }
}
