using System.ComponentModel;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Contains events for the specialized reactive version of DataGridColumnStyle.
    /// </summary>
    public class RxDataGridColumnStyleEvents : RxComponentEvents
    {
        /// <summary>
        /// Typed as DataGridColumnStyle so every column style, including derived ones like
        /// DataGridBoolColumn, shares these streams. Each property builds a new cold observable on
        /// every read: nothing is attached to the column until someone subscribes, and each
        /// subscription adds its own handler.
        /// </summary>
        private readonly DataGridColumnStyle _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridColumnStyleEvents"/> class.
        /// </summary>
        /// <param name="data">The data context in which the events occur.</param>
        public RxDataGridColumnStyleEvents(DataGridColumnStyle data) : base(data)
        {
            // Must be assigned in the constructor because the add and remove lambdas close over
            // this field rather than over the argument; a null argument is not rejected here and
            // only fails when a stream is first subscribed.
            _data = data;
        }

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.Alignment property changes.
        /// </summary>
        public IObservable<EventArgs> AlignmentChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.AlignmentChanged += x,
            x => _data.AlignmentChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.Font property changes.
        /// </summary>
        public IObservable<EventArgs> FontChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.HeaderText property changes.
        /// </summary>
        public IObservable<EventArgs> HeaderTextChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.HeaderTextChanged += x,
            x => _data.HeaderTextChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.MappingName
        /// property changes.
        /// </summary>
        public IObservable<EventArgs> MappingNameChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.MappingNameChanged += x,
            x => _data.MappingNameChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.NullText property changes.
        /// </summary>
        public IObservable<EventArgs> NullTextChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.NullTextChanged += x,
            x => _data.NullTextChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.PropertyDescriptor
        /// property changes.
        /// </summary>
        public IObservable<EventArgs> PropertyDescriptorChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.PropertyDescriptorChanged += x,
            x => _data.PropertyDescriptorChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.ReadOnly
        /// property changes.
        /// </summary>
        public IObservable<EventArgs> ReadOnlyChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ReadOnlyChanged += x,
            x => _data.ReadOnlyChanged -= x);

        /// <summary>
        /// Occurs when the value of the System.Windows.Forms.DataGridColumnStyle.Width property changes.
        /// </summary>
        public IObservable<EventArgs> WidthChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.WidthChanged += x,
            x => _data.WidthChanged -= x);
    }
}
