/*
 * Turns a binding's completion and value-conversion events into observables. Each attaches its
 * handler on Subscribe, detaches it on dispose, and passes on only the event arguments.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxBindingEvents
    {
        readonly Binding _data;

        public RxBindingEvents(Binding data)
        {
            _data = data;
        }


        public IObservable<BindingCompleteEventArgs> BindingComplete
        {
            get
            {
                return Observable.FromEvent<BindingCompleteEventHandler, BindingCompleteEventArgs>(h => (sender, e) => h(e), x => _data.BindingComplete += x, x => _data.BindingComplete -= x);
            }
        }

        public IObservable<ConvertEventArgs> Format
        {
            get
            {
                // Format and Parse share ConvertEventArgs. A subscriber that assigns Value inside
                // OnNext does so while the event is still being raised, so the new value is in
                // place before control returns to the binding.
                return Observable.FromEvent<ConvertEventHandler, ConvertEventArgs>(h => (sender, e) => h(e), x => _data.Format += x, x => _data.Format -= x);
            }
        }

        public IObservable<ConvertEventArgs> Parse
        {
            get
            {
                return Observable.FromEvent<ConvertEventHandler, ConvertEventArgs>(h => (sender, e) => h(e), x => _data.Parse += x, x => _data.Parse -= x);
            }
        }
    }
}
