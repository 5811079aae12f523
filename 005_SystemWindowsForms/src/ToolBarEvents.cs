namespace System.Windows.Forms
{
    using System.Reactive.Linq;

    /// <summary>
    /// Observable Events for the <see cref="ToolBar"/> class.
    /// </summary>
    /// <seealso cref="ControlEvents" />
    public class ToolBarEvents : ControlEvents
    {
        /// <summary>
        /// The control whose events are exposed. Every stream below reads this field when it is
        /// subscribed to, not when the property getter runs.
        /// </summary>
        private ToolBar _this;

        /// <summary>
        /// Gets an observable event that occurs after the <see cref="P:System.Windows.Forms.ToolBar.AutoSize"/> property changes.
        /// </summary>
        /// <value>
        /// An observable event raised when the AutoSize property changes.
        /// </value>
        public IObservable<EventArgs> AutoSizeChanged
        {
            get
            {
                // Each get builds a new cold observable, and nothing is hooked until Subscribe.
                // Every subscription adds its own handler to the control, and disposing that
                // subscription removes exactly that handler. Two subscribers mean two handlers on
                // the control.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.AutoSizeChanged += x,
                    x => this._this.AutoSizeChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolBar.BackColor"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the BackColor property changes.
        /// </value>
        public IObservable<EventArgs> BackColorChanged
        {
            get
            {
                // Values are pushed on the thread that raises the event, which for Windows Forms
                // is the UI thread. Nothing here changes threads.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.BackColorChanged += x,
                    x => this._this.BackColorChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolBar.BackgroundImage"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the BackgroundImage property changes.
        /// </value>
        public IObservable<EventArgs> BackgroundImageChanged
        {
            get
            {
                // Select drops the sender and yields only the EventArgs. A subscriber that needs
                // the control must reach it some other way.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.BackgroundImageChanged += x,
                    x => this._this.BackgroundImageChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the <see cref="P:System.Windows.Forms.ToolBar.BackgroundImageLayout"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the BackgroundImageLayout property changes.
        /// </value>
        public IObservable<EventArgs> BackgroundImageLayoutChanged
        {
            get
            {
                // This stream never completes or errors on its own. It ends only when the
                // subscription is disposed, so a subscription left undisposed keeps the handler on
                // the control.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.BackgroundImageLayoutChanged += x,
                    x => this._this.BackgroundImageLayoutChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolBar.ForeColor"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the ForeColor property changes.
        /// </value>
        public IObservable<EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.ForeColorChanged += x,
                    x => this._this.ForeColorChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolBar.ImeMode"/> property has changed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the ImeMode property value has changed.
        /// </value>
        public IObservable<EventArgs> ImeModeChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.ImeModeChanged += x,
                    x => this._this.ImeModeChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolBar.RightToLeft"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the RightToLeft property changes.
        /// </value>
        public IObservable<EventArgs> RightToLeftChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.RightToLeftChanged += x,
                    x => this._this.RightToLeftChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the <see cref="P:System.Windows.Forms.ToolBar.Text"/> property value changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the Text property value of the control changes.
        /// </value>
        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.TextChanged += x,
                    x => this._this.TextChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when a <see cref="T:System.Windows.Forms.ToolBarButton"/> on the toolbar is clicked.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a ToolBarButton on the toolbar is clicked.
        /// </value>
        public IObservable<ToolBarButtonClickEventArgs> ButtonClick
        {
            get
            {
                // The args are passed through unchanged, so the clicked ToolBarButton is read from
                // their Button property. There is one stream for the whole toolbar, not one per
                // button.
                return Observable.FromEventPattern<ToolBarButtonClickEventHandler, ToolBarButtonClickEventArgs>(
                    x => this._this.ButtonClick += x,
                    x => this._this.ButtonClick -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when a drop-down style <see cref="T:System.Windows.Forms.ToolBarButton"/> is clicked, just before the associated <see cref="T:System.Windows.Forms.ContextMenu"/> is displayed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a drop-down style ToolBarButton is clicked, just before the associated ContextMenu is displayed.
        /// </value>
        public IObservable<ToolBarButtonClickEventArgs> ButtonDropDown
        {
            get
            {
                // This has the same argument type as ButtonClick and is raised for drop-down style
                // buttons before their menu shows. Anything a subscriber does here runs before the
                // menu appears.
                return Observable.FromEventPattern<ToolBarButtonClickEventHandler, ToolBarButtonClickEventArgs>(
                    x => this._this.ButtonDropDown += x,
                    x => this._this.ButtonDropDown -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the control is redrawn.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the control is redrawn.
        /// </value>
        public IObservable<PaintEventArgs> Paint
        {
            get
            {
                // The Graphics in PaintEventArgs is valid only while the Paint event is being
                // raised. Subscribers must draw synchronously and must not buffer, delay or
                // reschedule these values with ObserveOn.
                return Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(
                    x => this._this.Paint += x,
                    x => this._this.Paint -= x)
                    .Select(x => x.EventArgs);
            }
        }
    }
}
