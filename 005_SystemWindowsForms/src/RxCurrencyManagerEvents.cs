using System.ComponentModel;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Provides a data source that facilitates synchronization in a Windows Forms application.
    /// </summary>
    public class RxCurrencyManagerEvents : RxBindingManagerBaseEvents
    {
        /// <summary>
        /// Held as the concrete CurrencyManager because the base class only sees the
        /// BindingManagerBase surface, and ItemChanged, ListChanged and MetaDataChanged exist only
        /// on this type.
        /// </summary>
        private readonly CurrencyManager _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxCurrencyManagerEvents"/> class.
        /// </summary>
        /// <param name="data">The data context in which the events occur.</param>
        public RxCurrencyManagerEvents(CurrencyManager data) : base(data)
        {
            // The same instance goes to the base constructor and to this field, so base-class
            // streams and these streams always watch one manager.
            _data = data;
        }

        /// <summary>
        /// The ItemChanged event occurs when an item in the list changes or the
        /// current item is set to a different location.
        /// </summary>
        public IObservable<ItemChangedEventArgs> ItemChanged => Observable.FromEvent<ItemChangedEventHandler, ItemChangedEventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ItemChanged += x,
            x => _data.ItemChanged -= x);

        /// <summary>
        /// The ListChanged event allows the Windows Forms data-binding
        /// architecture to notify a currency manager, such as the BindingContext object, of changes
        /// to an item in the list or the list as a whole.
        /// </summary>
        public IObservable<ListChangedEventArgs> ListChanged => Observable.FromEvent<ListChangedEventHandler, ListChangedEventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ListChanged += x,
            x => _data.ListChanged -= x);

        /// <summary>
        /// The MetaDataChanged event occurs when the underlying schema changes, usually
        /// by the setting of a new data source.
        /// </summary>
        public IObservable<EventArgs> MetaDataChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.MetaDataChanged += x,
            x => _data.MetaDataChanged -= x);
    }
}
