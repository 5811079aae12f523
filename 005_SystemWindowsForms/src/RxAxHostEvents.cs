/*
 * Wraps the events of an ActiveX host control as Rx observables, so callers can compose them with
 * LINQ operators instead of attaching delegates by hand. Each property builds its stream with
 * Observable.FromEvent from three lambdas: a conversion that turns an observer callback into the
 * event's own delegate type, an add lambda and a remove lambda on the wrapped control. Reading a
 * property attaches nothing; the handler is attached on Subscribe and detached when that
 * subscription is disposed. Every conversion discards the sender, so subscribers receive only the
 * event arguments and must capture the control themselves if they need it.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Passes the host to the base constructor and also keeps its own typed reference, so the
    /// properties here can reach events declared on AxHost.
    /// </summary>
    public class RxAxHostEvents : RxControlEvents
    {
        /// <summary>
        /// Every add and remove lambda below closes over this reference. It is set once in the
        /// constructor and never reassigned, so all streams from one wrapper target the same
        /// control.
        /// </summary>
        readonly AxHost _data;

        public RxAxHostEvents(AxHost data)
            : base(data)
        {
            _data = data;
        }


        public IObservable<EventArgs> BackColorChanged
        {
            get
            {
                // Each read returns a new observable. On Subscribe, FromEvent calls the conversion
                // with its callback h, which yields an EventHandler that forwards e to h, and the
                // add lambda attaches it. When the event is raised, that handler calls h(e), and
                // OnNext runs on the raising thread before the event returns. Disposing passes the
                // same delegate to the remove lambda, so -= finds it and detaches it.
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.BackColorChanged += x, x => _data.BackColorChanged -= x);
            }
        }

        public IObservable<EventArgs> BackgroundImageChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.BackgroundImageChanged += x, x => _data.BackgroundImageChanged -= x);
            }
        }

        public IObservable<EventArgs> BackgroundImageLayoutChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.BackgroundImageLayoutChanged += x, x => _data.BackgroundImageLayoutChanged -= x);
            }
        }

        public IObservable<EventArgs> BindingContextChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.BindingContextChanged += x, x => _data.BindingContextChanged -= x);
            }
        }

        public IObservable<UICuesEventArgs> ChangeUICues
        {
            get
            {
                // The conversion must build a UICuesEventHandler, because an event accepts only
                // its declared delegate type. For that reason each property names both the handler
                // type and the argument type.
                return Observable.FromEvent<UICuesEventHandler, UICuesEventArgs>(h => (sender, e) => h(e), x => _data.ChangeUICues += x, x => _data.ChangeUICues -= x);
            }
        }

        public IObservable<EventArgs> Click
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.Click += x, x => _data.Click -= x);
            }
        }

        public IObservable<EventArgs> ContextMenuChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.ContextMenuChanged += x, x => _data.ContextMenuChanged -= x);
            }
        }

        public IObservable<EventArgs> CursorChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.CursorChanged += x, x => _data.CursorChanged -= x);
            }
        }

        public IObservable<EventArgs> DoubleClick
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.DoubleClick += x, x => _data.DoubleClick -= x);
            }
        }

        public IObservable<DragEventArgs> DragDrop
        {
            get
            {
                // OnNext runs while the drop is still being raised, so a subscriber can read the
                // dragged data and position from DragEventArgs. Moving observation to another
                // scheduler with ObserveOn would deliver the arguments after the drop has
                // finished.
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(h => (sender, e) => h(e), x => _data.DragDrop += x, x => _data.DragDrop -= x);
            }
        }

        public IObservable<DragEventArgs> DragEnter
        {
            get
            {
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(h => (sender, e) => h(e), x => _data.DragEnter += x, x => _data.DragEnter -= x);
            }
        }

        public IObservable<EventArgs> DragLeave
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.DragLeave += x, x => _data.DragLeave -= x);
            }
        }

        public IObservable<DragEventArgs> DragOver
        {
            get
            {
                // Setting Effect on the arguments affects the drag only if it is done inside the
                // synchronous OnNext. DragEnter above works the same way.
                return Observable.FromEvent<DragEventHandler, DragEventArgs>(h => (sender, e) => h(e), x => _data.DragOver += x, x => _data.DragOver -= x);
            }
        }

        public IObservable<EventArgs> EnabledChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.EnabledChanged += x, x => _data.EnabledChanged -= x);
            }
        }

        public IObservable<EventArgs> FontChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.FontChanged += x, x => _data.FontChanged -= x);
            }
        }

        public IObservable<EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.ForeColorChanged += x, x => _data.ForeColorChanged -= x);
            }
        }

        public IObservable<GiveFeedbackEventArgs> GiveFeedback
        {
            get
            {
                return Observable.FromEvent<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(h => (sender, e) => h(e), x => _data.GiveFeedback += x, x => _data.GiveFeedback -= x);
            }
        }

        public IObservable<HelpEventArgs> HelpRequested
        {
            get
            {
                // The second lambda parameter is named hlpevent rather than e, but the behaviour
                // is unchanged: the sender is dropped and the HelpEventArgs instance is passed on
                // as it is.
                return Observable.FromEvent<HelpEventHandler, HelpEventArgs>(h => (sender, hlpevent) => h(hlpevent), x => _data.HelpRequested += x, x => _data.HelpRequested -= x);
            }
        }

        public IObservable<EventArgs> ImeModeChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.ImeModeChanged += x, x => _data.ImeModeChanged -= x);
            }
        }

        public IObservable<KeyEventArgs> KeyDown
        {
            get
            {
                // Subscribers receive the same KeyEventArgs object the control raised. Changes
                // made inside OnNext, such as setting Handled, are visible to any code that reads
                // the arguments after the event returns.
                return Observable.FromEvent<KeyEventHandler, KeyEventArgs>(h => (sender, e) => h(e), x => _data.KeyDown += x, x => _data.KeyDown -= x);
            }
        }

        public IObservable<KeyPressEventArgs> KeyPress
        {
            get
            {
                return Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(h => (sender, e) => h(e), x => _data.KeyPress += x, x => _data.KeyPress -= x);
            }
        }

        public IObservable<KeyEventArgs> KeyUp
        {
            get
            {
                return Observable.FromEvent<KeyEventHandler, KeyEventArgs>(h => (sender, e) => h(e), x => _data.KeyUp += x, x => _data.KeyUp -= x);
            }
        }

        public IObservable<LayoutEventArgs> Layout
        {
            get
            {
                return Observable.FromEvent<LayoutEventHandler, LayoutEventArgs>(h => (sender, e) => h(e), x => _data.Layout += x, x => _data.Layout -= x);
            }
        }

        public IObservable<EventArgs> MouseClick
        {
            get
            {
                // This property uses EventHandler and EventArgs rather than a mouse-specific pair,
                // so the stream is typed as EventArgs and has no button or position members
                // without a cast. MouseDoubleClick below is declared the same way.
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.MouseClick += x, x => _data.MouseClick -= x);
            }
        }

        public IObservable<EventArgs> MouseDoubleClick
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.MouseDoubleClick += x, x => _data.MouseDoubleClick -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseDown
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(h => (sender, e) => h(e), x => _data.MouseDown += x, x => _data.MouseDown -= x);
            }
        }

        public IObservable<EventArgs> MouseEnter
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.MouseEnter += x, x => _data.MouseEnter -= x);
            }
        }

        public IObservable<EventArgs> MouseHover
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.MouseHover += x, x => _data.MouseHover -= x);
            }
        }

        public IObservable<EventArgs> MouseLeave
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.MouseLeave += x, x => _data.MouseLeave -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseMove
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(h => (sender, e) => h(e), x => _data.MouseMove += x, x => _data.MouseMove -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseUp
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(h => (sender, e) => h(e), x => _data.MouseUp += x, x => _data.MouseUp -= x);
            }
        }

        public IObservable<MouseEventArgs> MouseWheel
        {
            get
            {
                return Observable.FromEvent<MouseEventHandler, MouseEventArgs>(h => (sender, e) => h(e), x => _data.MouseWheel += x, x => _data.MouseWheel -= x);
            }
        }

        public IObservable<PaintEventArgs> Paint
        {
            get
            {
                // The Graphics in PaintEventArgs belongs to the paint pass that raised the event,
                // so drawing has to happen within OnNext. Deferring it through a scheduler would
                // run it after the event has returned.
                return Observable.FromEvent<PaintEventHandler, PaintEventArgs>(h => (sender, e) => h(e), x => _data.Paint += x, x => _data.Paint -= x);
            }
        }

        public IObservable<QueryAccessibilityHelpEventArgs> QueryAccessibilityHelp
        {
            get
            {
                return Observable.FromEvent<QueryAccessibilityHelpEventHandler, QueryAccessibilityHelpEventArgs>(h => (sender, e) => h(e), x => _data.QueryAccessibilityHelp += x, x => _data.QueryAccessibilityHelp -= x);
            }
        }

        public IObservable<QueryContinueDragEventArgs> QueryContinueDrag
        {
            get
            {
                // A subscriber can set Action on the arguments to continue, drop or cancel the
                // drag, but only during the synchronous call while the event is being raised.
                // GiveFeedback above follows the same rule for its cursor settings.
                return Observable.FromEvent<QueryContinueDragEventHandler, QueryContinueDragEventArgs>(h => (sender, e) => h(e), x => _data.QueryContinueDrag += x, x => _data.QueryContinueDrag -= x);
            }
        }

        public IObservable<EventArgs> RightToLeftChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.RightToLeftChanged += x, x => _data.RightToLeftChanged -= x);
            }
        }

        public IObservable<EventArgs> StyleChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.StyleChanged += x, x => _data.StyleChanged -= x);
            }
        }

        public IObservable<EventArgs> TextChanged
        {
            get
            {
                // Like every stream here, this one never sends OnCompleted or OnError by itself. A
                // subscription stays attached, and its observer stays reachable from the control,
                // until the subscription is disposed.
                return Observable.FromEvent<EventHandler, EventArgs>(h => (sender, e) => h(e), x => _data.TextChanged += x, x => _data.TextChanged -= x);
            }
        }
    }
}
