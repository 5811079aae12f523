namespace System.Windows.Forms
{
    using System.Reactive.Linq;

    /// <summary>
    /// Observable Events for the <see cref="ToolStripComboBox"/> class.
    /// </summary>
    /// <seealso cref="RxToolStripControlHostEvents" />
    public class RxToolStripComboBoxEvents : RxToolStripControlHostEvents
    {
        /// <summary>
        /// This is the hosted combo box whose events are exposed, and it is read at subscription
        /// time. Events common to hosted controls come from RxToolStripControlHostEvents.
        /// </summary>
        private ToolStripComboBox _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolStripComboBoxEvents"/> class.
        /// </summary>
        /// <param name="data">The ToolStripComboBox.</param>
        public RxToolStripComboBoxEvents(ToolStripComboBox data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        /// Gets an observable event that occurs when the control is double-clicked.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the control is double-clicked.
        /// </value>
        public IObservable<EventArgs> DoubleClick
        {
            get
            {
                // Like every stream here, this is cold. Handlers are attached per subscription and
                // detached on disposal, and values arrive on the raising thread.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.DoubleClick += x,
                    x => this._this.DoubleClick -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the drop-down portion of the <see cref="T:System.Windows.Forms.ToolStripComboBox"/> is shown.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the drop-down portion of the ToolStripComboBox is shown.
        /// </value>
        public IObservable<EventArgs> DropDown
        {
            get
            {
                // DropDown and DropDownClosed are independent streams. A subscriber that joins
                // while the list is open sees a close with no open before it.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.DropDown += x,
                    x => this._this.DropDown -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the drop-down portion of the <see cref="T:System.Windows.Forms.ToolStripComboBox"/> has closed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the drop-down portion of the ToolStripComboBox has closed.
        /// </value>
        public IObservable<EventArgs> DropDownClosed
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.DropDownClosed += x,
                    x => this._this.DropDownClosed -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="P:System.Windows.Forms.ToolStripComboBox.DropDownStyle"/> property has changed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the DropDownStyle property value has changed.
        /// </value>
        public IObservable<EventArgs> DropDownStyleChanged
        {
            get
            {
                // Only the fact of the change is pushed. Read DropDownStyle from the control to
                // get the new value.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.DropDownStyleChanged += x,
                    x => this._this.DropDownStyleChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="P:System.Windows.Forms.ComboBox.SelectedIndex"/> value for the <see cref="T:System.Windows.Forms.ToolStripComboBox"/> changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the SelectedIndex value for the ToolStripComboBox changes.
        /// </value>
        public IObservable<EventArgs> SelectedIndexChanged
        {
            get
            {
                // The args carry no index. Read SelectedIndex from the control when the value
                // arrives, because reading it later may give a newer value.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.SelectedIndexChanged += x,
                    x => this._this.SelectedIndexChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the text property value is changed at run time.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the text property value is changed at run time.
        /// </value>
        public IObservable<EventArgs> TextUpdate
        {
            get
            {
                // This is distinct from a text-changed stream. It covers changes to the text made
                // at run time, as the summary states.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.TextUpdate += x,
                    x => this._this.TextUpdate -= x)
                    .Select(x => x.EventArgs);
            }
        }
    }
}
