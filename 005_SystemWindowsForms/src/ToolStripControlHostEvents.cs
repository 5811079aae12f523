namespace System.Windows.Forms
{
    using System.Reactive.Linq;

    /// <summary>
    /// Exposes the events of a ToolStripControlHost as Rx observables, alongside the item events
    /// inherited from ToolStripItemEvents.
    /// </summary>
    public class ToolStripControlHostEvents : ToolStripItemEvents
    {
        /// <summary>
        /// Host whose events are bridged; the add and remove lambdas read this field only when an
        /// observer subscribes, not when a property is read.
        /// </summary>
        private ToolStripControlHost _this;

        public IObservable<EventArgs> DisplayStyleChanged
        {
            get
            {
                // Each read builds a new observable. Every subscription attaches its own handler,
                // and disposing that subscription detaches it. Select drops the sender and keeps
                // only the event arguments.
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.DisplayStyleChanged += x, (x) => _this.DisplayStyleChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<EventArgs> Enter
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.Enter += x, (x) => _this.Enter -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<EventArgs> GotFocus
        {
            get
            {
                // As with every property here, the sender is discarded, so observers cannot tell
                // from the emitted value alone which host raised the event.
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.GotFocus += x, (x) => _this.GotFocus -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<EventArgs> Leave
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.Leave += x, (x) => _this.Leave -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<EventArgs> LostFocus
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.LostFocus += x, (x) => _this.LostFocus -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<KeyEventArgs> KeyDown
        {
            get
            {
                // Key events keep their specific argument types, so subscribers can read KeyCode
                // or modifiers without casting.
                return Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>((x) => _this.KeyDown += x, (x) => _this.KeyDown -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<KeyPressEventArgs> KeyPress
        {
            get
            {
                return Observable.FromEventPattern<KeyPressEventHandler, KeyPressEventArgs>((x) => _this.KeyPress += x, (x) => _this.KeyPress -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<KeyEventArgs> KeyUp
        {
            get
            {
                return Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>((x) => _this.KeyUp += x, (x) => _this.KeyUp -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<System.ComponentModel.CancelEventArgs> Validating
        {
            get
            {
                // The CancelEventArgs instance is passed through unchanged, so an observer that
                // sets Cancel inside OnNext alters the same object the host raised the event with.
                return Observable.FromEventPattern<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>((x) => _this.Validating += x, (x) => _this.Validating -= x)
                    .Select(x => x.EventArgs);
            }
        }

        public IObservable<EventArgs> Validated
        {
            get
            {
                // Validated uses a plain EventHandler, like the other non-key events.
                return Observable.FromEventPattern<EventHandler, EventArgs>((x) => _this.Validated += x, (x) => _this.Validated -= x)
                    .Select(x => x.EventArgs);
            }
        }
    }
}
