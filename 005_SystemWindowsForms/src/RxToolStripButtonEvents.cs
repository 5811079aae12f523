namespace System.Windows.Forms
{
    using System.Reactive.Linq;

    /// <summary>
    /// Observable Events for the <see cref="ToolStripButton"/> class.
    /// </summary>
    /// <seealso cref="RxToolStripItemEvents" />
    public class RxToolStripButtonEvents : RxToolStripItemEvents
    {
        /// <summary>
        /// This is the button whose events are exposed, and it is read when a stream is subscribed
        /// to. Events inherited from RxToolStripItemEvents are exposed by the base class.
        /// </summary>
        private ToolStripButton _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolStripButtonEvents"/> class.
        /// </summary>
        /// <param name="data">The ToolStripButton.</param>
        public RxToolStripButtonEvents(ToolStripButton data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        /// Gets an observable event that occurs when the value of the <see cref="P:System.Windows.Forms.ToolStripButton.Checked"/> property has changed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the Checked property has changed.
        /// </value>
        public IObservable<EventArgs> CheckedChanged
        {
            get
            {
                // Each subscription adds its own handler and removes it on disposal. Changing
                // Checked can also change CheckState, so a subscriber to both streams may see two
                // values for one user action.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.CheckedChanged += x,
                    x => this._this.CheckedChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the <see cref="P:System.Windows.Forms.ToolStripButton.CheckState"/> property has changed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the CheckState property value changes.
        /// </value>
        public IObservable<EventArgs> CheckStateChanged
        {
            get
            {
                // The args carry no state. Subscribers read CheckState from the button when the
                // value arrives.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.CheckStateChanged += x,
                    x => this._this.CheckStateChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }
    }
}
