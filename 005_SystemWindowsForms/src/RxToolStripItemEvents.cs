/*
 * Turns events of Windows Forms tool-strip components into Rx observables: a tool-strip item, a
 * menu item, a tool-strip panel and a tool-strip progress bar. Each wrapper keeps the component it
 * was built with and passes the same object to its base wrapper's constructor. Each property
 * getter returns a new observable from Observable.FromEvent. That observable attaches a handler to
 * the component's event when someone subscribes and detaches it when the subscription is disposed,
 * so nothing is hooked to the component until then. The conversion lambda drops the sender and
 * forwards only the event-args object.
 */
namespace System.Windows.Forms
{
    using System;
    using System.Reactive.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Wraps a ToolStripItem. It adds the item-level events (drag and drop, mouse, paint,
    /// accessibility help and property-change notifications) on top of what the component base
    /// wrapper provides.
    /// </summary>
    public class RxToolStripItemEvents : System.ComponentModel.RxComponentEvents
    {
        /// <summary>
        /// Holds the item typed as ToolStripItem, so the add and remove lambdas below can reach its
        /// events directly without a cast.
        /// </summary>
        readonly ToolStripItem _data;

        /// <summary>
        /// Nothing here checks for null. The lambdas only touch _data when an observable is
        /// subscribed or disposed, so a null item fails at subscription time unless the base
        /// constructor rejects it first.
        /// </summary>
        public RxToolStripItemEvents(ToolStripItem data)
            : base(data)
        {
            this._data = data;
        }

        public IObservable<EventArgs> AvailableChanged
        {
            get
            {
                // The first lambda adapts an Rx callback into an EventHandler that ignores the
                // sender. Observers therefore cannot tell which item raised the event and must
                // close over the item themselves if they need it. The second and third lambdas run
                // on subscribe and dispose respectively.
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.AvailableChanged += x,
                    x => this._data.AvailableChanged -= x);
            }
        }

        public IObservable<EventArgs> BackColorChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.BackColorChanged += x,
                    x => this._data.BackColorChanged -= x);
            }
        }

        /// <summary>
        /// Each read of this property builds a separate observable. For example, two subscriptions
        /// taken from two reads add two handlers to Click, so one click produces one OnNext on each
        /// observer, and disposing one subscription leaves the other attached.
        /// </summary>
        public IObservable<EventArgs> Click
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.Click += x,
                    x => this._data.Click -= x);
            }
        }

        public IObservable<EventArgs> DisplayStyleChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DisplayStyleChanged += x,
                    x => this._data.DisplayStyleChanged -= x);
            }
        }

        public IObservable<EventArgs> DoubleClick
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DoubleClick += x,
                    x => this._data.DoubleClick -= x);
            }
        }

        /// <summary>
        /// DragEventArgs is forwarded as the same object the item raised. Setting e.Effect in an
        /// observer affects the drop only if the observer runs inside the handler call. Putting
        /// ObserveOn in front of the observer moves it after the handler has returned, and the
        /// change is then lost.
        /// </summary>
        public IObservable<DragEventArgs> DragDrop
        {
            get
            {
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DragDrop += x,
                    x => this._data.DragDrop -= x);
            }
        }

        public IObservable<DragEventArgs> DragEnter
        {
            get
            {
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DragEnter += x,
                    x => this._data.DragEnter -= x);
            }
        }

        public IObservable<EventArgs> DragLeave
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DragLeave += x,
                    x => this._data.DragLeave -= x);
            }
        }

        /// <summary>
        /// DragOver fires repeatedly while the pointer moves over the item. An observer that sets
        /// e.Effect here must do so synchronously, the same as for DragDrop.
        /// </summary>
        public IObservable<DragEventArgs> DragOver
        {
            get
            {
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.DragOver += x,
                    x => this._data.DragOver -= x);
            }
        }

        public IObservable<EventArgs> EnabledChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.EnabledChanged += x,
                    x => this._data.EnabledChanged -= x);
            }
        }

        public IObservable<EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.ForeColorChanged += x,
                    x => this._data.ForeColorChanged -= x);
            }
        }

        /// <summary>
        /// GiveFeedbackEventArgs carries UseDefaultCursors, which the drag source reads after the
        /// handler returns. Any change an observer makes counts only when the observer runs
        /// synchronously in the handler call.
        /// </summary>
        public IObservable<GiveFeedbackEventArgs> GiveFeedback
        {
            get
            {
                return Observable.FromEvent<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.GiveFeedback += x,
                    x => this._data.GiveFeedback -= x);
            }
        }

        public IObservable<EventArgs> LocationChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.LocationChanged += x,
                    x => this._data.LocationChanged -= x);
            }
        }

        /// <summary>
        /// The mouse streams carry MouseEventArgs with button, clicks, delta and location. Location
        /// is in the coordinates that ToolStripItem reports for the event, and no conversion
        /// happens here.
        /// </summary>
        public IObservable<MouseEventArgs> MouseDown
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseDown += x,
                    x => this._data.MouseDown -= x);
            }
        }

        public IObservable<EventArgs> MouseEnter
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseEnter += x,
                    x => this._data.MouseEnter -= x);
            }
        }

        public IObservable<EventArgs> MouseHover
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseHover += x,
                    x => this._data.MouseHover -= x);
            }
        }

        public IObservable<EventArgs> MouseLeave
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseLeave += x,
                    x => this._data.MouseLeave -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseMove
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseMove += x,
                    x => this._data.MouseMove -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseUp
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.MouseUp += x,
                    x => this._data.MouseUp -= x);
            }
        }

        public IObservable<EventArgs> OwnerChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.OwnerChanged += x,
                    x => this._data.OwnerChanged -= x);
            }
        }

        /// <summary>
        /// The Graphics inside PaintEventArgs is only valid while the Paint event is being raised.
        /// Observers must draw during OnNext and must not keep the args or pass them across a
        /// scheduler.
        /// </summary>
        public IObservable<PaintEventArgs> Paint
        {
            get
            {
                return Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.Paint += x,
                    x => this._data.Paint -= x);
            }
        }

        /// <summary>
        /// QueryAccessibilityHelpEventArgs has settable HelpNamespace, HelpString and HelpKeyword.
        /// Values an observer sets reach the caller only if they are set before the handler
        /// returns.
        /// </summary>
        public IObservable<QueryAccessibilityHelpEventArgs> QueryAccessibilityHelp
        {
            get
            {
                return Observable.FromEvent<QueryAccessibilityHelpEventHandler, QueryAccessibilityHelpEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.QueryAccessibilityHelp += x,
                    x => this._data.QueryAccessibilityHelp -= x);
            }
        }

        /// <summary>
        /// QueryContinueDragEventArgs.Action decides whether the drag continues, is dropped or is
        /// cancelled. It must be set synchronously inside OnNext for the drag source to see it.
        /// </summary>
        public IObservable<QueryContinueDragEventArgs> QueryContinueDrag
        {
            get
            {
                return Observable.FromEvent<QueryContinueDragEventHandler, QueryContinueDragEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.QueryContinueDrag += x,
                    x => this._data.QueryContinueDrag -= x);
            }
        }

        public IObservable<EventArgs> RightToLeftChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.RightToLeftChanged += x,
                    x => this._data.RightToLeftChanged -= x);
            }
        }

        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.TextChanged += x,
                    x => this._data.TextChanged -= x);
            }
        }

        public IObservable<EventArgs> VisibleChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.VisibleChanged += x,
                    x => this._data.VisibleChanged -= x);
            }
        }
    }
    /// <summary>
    /// Adds the two check-state notifications of ToolStripMenuItem. The drop-down item events come
    /// through the RxToolStripDropDownItemEvents base, which receives the same menu item.
    /// </summary>
    public class RxToolStripMenuItemEvents : RxToolStripDropDownItemEvents
    {
        /// <summary>
        /// Kept as ToolStripMenuItem because CheckedChanged and CheckStateChanged are declared on
        /// that type and cannot be reached through the base's reference.
        /// </summary>
        readonly ToolStripMenuItem _data;

        /// <summary>
        /// The base constructor receives the same object, so both levels of the wrapper observe one
        /// menu item.
        /// </summary>
        public RxToolStripMenuItemEvents(ToolStripMenuItem data)
            : base(data)
        {
            this._data = data;
        }

        /// <summary>
        /// An observer that needs the new value must read Checked from a captured menu item, since
        /// only EventArgs is forwarded and the sender is dropped.
        /// </summary>
        public IObservable<EventArgs> CheckedChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.CheckedChanged += x,
                    x => this._data.CheckedChanged -= x);
            }
        }

        /// <summary>
        /// Separate from CheckedChanged because the two come from separate events on the menu item.
        /// A consumer interested in both must subscribe to each.
        /// </summary>
        public IObservable<EventArgs> CheckStateChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => this._data.CheckStateChanged += x,
                    x => this._data.CheckStateChanged -= x);
            }
        }
    }
    /// <summary>
    /// Wraps a ToolStripPanel and adds panel-specific notifications to those reachable through
    /// RxContainerControlEvents, which receives the same panel.
    /// </summary>
    public class RxToolStripPanelEvents : RxContainerControlEvents
    {
        /// <summary>
        /// Typed as ToolStripPanel so AutoSizeChanged, RendererChanged and the tab and text
        /// notifications below resolve against the panel.
        /// </summary>
        readonly ToolStripPanel _data;

        public RxToolStripPanelEvents(ToolStripPanel data)
            : base(data)
        {
            _data = data;
        }

        /// <summary>
        /// AutoSizeChanged carries no new size, so an observer reads the panel's AutoSize or Size
        /// through a captured reference.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.AutoSizeChanged += x,
                    x => _data.AutoSizeChanged -= x);
            }
        }

        /// <summary>
        /// Only signals that the renderer was replaced. The new renderer has to be read from the
        /// panel itself.
        /// </summary>
        public IObservable<EventArgs> RendererChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RendererChanged += x,
                    x => _data.RendererChanged -= x);
            }
        }

        public IObservable<EventArgs> TabIndexChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TabIndexChanged += x,
                    x => _data.TabIndexChanged -= x);
            }
        }

        public IObservable<EventArgs> TabStopChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TabStopChanged += x,
                    x => _data.TabStopChanged -= x);
            }
        }

        /// <summary>
        /// This TextChanged is bound to the panel instance held in _data. Reading it from a
        /// variable typed as this class subscribes to the panel's TextChanged.
        /// </summary>
        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TextChanged += x,
                    x => _data.TextChanged -= x);
            }
        }
    }
    /// <summary>
    /// Wraps a ToolStripProgressBar and adds keyboard, validation, layout and text events to those
    /// of the RxToolStripControlHostEvents base, which receives the same progress bar.
    /// </summary>
    public class RxToolStripProgressBarEvents : RxToolStripControlHostEvents
    {
        /// <summary>
        /// Holds the progress bar typed as ToolStripProgressBar, so the key and validation events
        /// below resolve on that type.
        /// </summary>
        readonly ToolStripProgressBar _data;

        public RxToolStripProgressBarEvents(ToolStripProgressBar data)
            : base(data)
        {
            _data = data;
        }

        /// <summary>
        /// KeyEventArgs is forwarded unchanged. Setting Handled or SuppressKeyPress in an observer
        /// affects key processing only when the observer runs synchronously inside the handler.
        /// </summary>
        public IObservable<KeyEventArgs> KeyDown
        {
            get
            {
                return Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.KeyDown += x,
                    x => _data.KeyDown -= x);
            }
        }

        /// <summary>
        /// KeyPressEventArgs.Handled behaves the same way: it is read by the raising code after the
        /// handler returns, so it must be set during OnNext.
        /// </summary>
        public IObservable<KeyPressEventArgs> KeyPress
        {
            get
            {
                return Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.KeyPress += x,
                    x => _data.KeyPress -= x);
            }
        }

        public IObservable<KeyEventArgs> KeyUp
        {
            get
            {
                return Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.KeyUp += x,
                    x => _data.KeyUp -= x);
            }
        }

        public IObservable<EventArgs> LocationChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.LocationChanged += x,
                    x => _data.LocationChanged -= x);
            }
        }

        public IObservable<EventArgs> OwnerChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.OwnerChanged += x,
                    x => _data.OwnerChanged -= x);
            }
        }

        /// <summary>
        /// Signals a change of the RightToLeftLayout setting. The current value must be read from
        /// the progress bar, because EventArgs carries none.
        /// </summary>
        public IObservable<EventArgs> RightToLeftLayoutChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RightToLeftLayoutChanged += x,
                    x => _data.RightToLeftLayoutChanged -= x);
            }
        }

        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TextChanged += x,
                    x => _data.TextChanged -= x);
            }
        }

        /// <summary>
        /// Validated carries plain EventArgs, so the stream only marks that validation finished.
        /// The validated state has to be read from the control.
        /// </summary>
        public IObservable<EventArgs> Validated
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.Validated += x,
                    x => _data.Validated -= x);
            }
        }

        /// <summary>
        /// Validating forwards System.ComponentModel.CancelEventArgs. An observer sets e.Cancel =
        /// true during OnNext to veto validation; a cancel set later through an asynchronous
        /// scheduler arrives after the handler has returned and has no effect.
        /// </summary>
        public IObservable<System.ComponentModel.CancelEventArgs> Validating
        {
            get
            {
                // The fully qualified names are needed because the file imports only System,
                // System.Reactive.Linq and System.Windows.Forms, not System.ComponentModel.
                return Observable.FromEvent<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.Validating += x,
                    x => _data.Validating -= x);
            }
        }
    }
}
