using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Contains events for the specialized reactive version of DataGridBoolColumn.
    /// </summary>
    public class RxDataGridBoolColumnEvents : RxDataGridColumnStyleEvents
    {
        /// <summary>
        /// Held as DataGridBoolColumn so the AllowNull, FalseValue and TrueValue change events can
        /// be reached; the base class keeps its own reference as the general column style.
        /// </summary>
        private readonly DataGridBoolColumn _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridBoolColumnEvents"/> class.
        /// </summary>
        /// <param name="data">The data context in which the events occur.</param>
        public RxDataGridBoolColumnEvents(DataGridBoolColumn data) : base(data)
        {
            // Each observable below reads this field at subscribe time, so it must be set before
            // any stream is subscribed; the constructor guarantees that.
            _data = data;
        }

        /// <summary>
        ///  Occurs when the value of the System.Windows.Forms.DataGridBoolColumn.AllowNull
        ///  property changes.
        /// </summary>
        public IObservable<EventArgs> AllowNullChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.AllowNullChanged += x,
            x => _data.AllowNullChanged -= x);

        /// <summary>
        ///  Occurs when the value of the System.Windows.Forms.DataGridBoolColumn.FalseValue
        ///  property changes.
        /// </summary>
        public IObservable<EventArgs> FalseValueChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.FalseValueChanged += x,
            x => _data.FalseValueChanged -= x);

        /// <summary>
        ///  Occurs when the value of the System.Windows.Forms.DataGridBoolColumn.TrueValue
        ///  property changes.
        /// </summary>
        public IObservable<EventArgs> TrueValueChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.TrueValueChanged += x,
            x => _data.TrueValueChanged -= x);
    }
}
