using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    ///   Specialized RxGroupBoxEvents that exposes GroupBox Event[-*Args] pairs as Observables.
    /// </summary>
    public class RxGroupBoxEvents :RxControlEvents
    {
        /// <summary>
        /// The group box whose events every property here exposes. As with the form, the field is
        /// read only when an observer subscribes, through FromEventPattern's add lambda, and again
        /// when the subscription is disposed, through the remove lambda. It therefore has to be set
        /// before the first subscription, not before a property is read. Each property read creates
        /// a new observable, and each subscription attaches its own handler, which stays attached
        /// until that subscription is disposed. The Select step keeps only the event data and
        /// discards the sender. KeyDown, KeyUp and KeyPress deliver the control's own argument
        /// objects synchronously, on the thread that raised the event. Setting Handled or
        /// SuppressKeyPress inside OnNext therefore reaches the control, but only if delivery is
        /// not moved to another scheduler first. The streams never complete on their own, including
        /// when the group box is disposed, so a caller must end each subscription.
        /// </summary>
        private GroupBox _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxGroupBoxEvents"/> class.
        /// </summary>
        /// <param name="data">The GroupBox.</param>
        public RxGroupBoxEvents(GroupBox data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.AutoSize" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.AutoSizeChanged += handler,
            handler => _this.AutoSizeChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.TabStop" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> TabStopChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.TabStopChanged += handler,
            handler => _this.TabStopChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the component is clicked.
        /// </summary>
        public IObservable<EventArgs> Click => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Click += handler,
            handler => _this.Click -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the control is clicked by the mouse.
        /// </summary>
        public IObservable<MouseEventArgs> MouseClick => Observable.Select(
            Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
            handler => _this.MouseClick += handler,
            handler => _this.MouseClick -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the control is double-clicked.
        /// </summary>
        public IObservable<EventArgs> DoubleClick => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.DoubleClick += handler,
            handler => _this.DoubleClick -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the control is double clicked by the mouse.
        /// </summary>
        public IObservable<MouseEventArgs> MouseDoubleClick => Observable.Select(
            Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
            handler => _this.MouseDoubleClick += handler,
            handler => _this.MouseDoubleClick -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when a key is released while the control has focus.
        /// </summary>
        public IObservable<System.Windows.Forms.KeyEventArgs> KeyUp => Observable.Select(
            Observable.FromEventPattern<KeyEventHandler, System.Windows.Forms.KeyEventArgs>(
            handler => _this.KeyUp += handler,
            handler => _this.KeyUp -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when a key is pressed while the control has focus.
        /// </summary>
        public IObservable<System.Windows.Forms.KeyEventArgs> KeyDown => Observable.Select(
            Observable.FromEventPattern<KeyEventHandler, System.Windows.Forms.KeyEventArgs>(
            handler => _this.KeyDown += handler,
            handler => _this.KeyDown -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when a key is pressed while the control has focus.
        /// </summary>
        public IObservable<KeyPressEventArgs> KeyPress => Observable.Select(
            Observable.FromEventPattern<KeyPressEventHandler, KeyPressEventArgs>(
            handler => _this.KeyPress += handler,
            handler => _this.KeyPress -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the mouse pointer is over the control and a mouse button is pressed.
        /// </summary>
        public IObservable<MouseEventArgs> MouseDown => Observable.Select(
            Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
            handler => _this.MouseDown += handler,
            handler => _this.MouseDown -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the mouse pointer is over the control and a mouse button is released.
        /// </summary>
        public IObservable<MouseEventArgs> MouseUp => Observable.Select(
            Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
            handler => _this.MouseUp += handler,
            handler => _this.MouseUp -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the mouse pointer is moved over the control.
        /// </summary>
        public IObservable<MouseEventArgs> MouseMove => Observable.Select(
            Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
            handler => _this.MouseMove += handler,
            handler => _this.MouseMove -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the mouse pointer enters the control.
        /// </summary>
        public IObservable<EventArgs> MouseEnter => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MouseEnter += handler,
            handler => _this.MouseEnter -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the mouse pointer leaves the control.
        /// </summary>
        public IObservable<EventArgs> MouseLeave => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MouseLeave += handler,
            handler => _this.MouseLeave -= handler),
            x => x.EventArgs);
    }
}
