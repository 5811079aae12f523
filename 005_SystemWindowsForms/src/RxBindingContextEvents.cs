/*
 * Exposes the collection-change event of a binding context as an observable. Subscribing attaches
 * a handler, disposing detaches it, and each notification carries only the
 * CollectionChangeEventArgs, with the sender dropped.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxBindingContextEvents
    {
        readonly BindingContext _data;

        public RxBindingContextEvents(BindingContext data)
        {
            _data = data;
        }


        public IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged
        {
            get
            {
                return Observable.FromEvent<System.ComponentModel.CollectionChangeEventHandler, System.ComponentModel.CollectionChangeEventArgs>(h => (sender, e) => h(e), x => _data.CollectionChanged += x, x => _data.CollectionChanged -= x);
            }
        }
    }
}
