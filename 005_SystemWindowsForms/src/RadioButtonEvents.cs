/*
 * Exposes the RadioButton events as Rx observables, each built from an add/remove handler pair on
 * `_this` and projected to the event's args. Handlers are attached only when subscribed and
 * detached when the subscription is disposed.
 */
namespace System.Windows.Forms
{
    using System.Reactive;
    using System.Windows.Forms;
    using System.Reactive.Linq;

    public class RadioButtonEvents : ButtonBaseEvents
    {
        /// <summary>
        /// RadioButton read by each add and remove lambda at subscribe and dispose time. It must be
        /// non-null by then, or the += throws NullReferenceException.
        /// </summary>
        private RadioButton _this;
        public IObservable<EventArgs> AppearanceChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.AppearanceChanged += x
                  , x => _this.AppearanceChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> DoubleClick
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.DoubleClick += x
                  , x => _this.DoubleClick -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// MouseEventArgs gives the button and position of the double click, unlike DoubleClick,
        /// which pushes plain EventArgs.
        /// </summary>
        public IObservable<MouseEventArgs> MouseDoubleClick
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<MouseEventHandler,MouseEventArgs>(
                    x => _this.MouseDoubleClick += x
                  , x => _this.MouseDoubleClick -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// CheckedChanged pushes plain EventArgs. A subscriber reads the Checked property of the
        /// button for the new state.
        /// </summary>
        public IObservable<EventArgs> CheckedChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.CheckedChanged += x
                  , x => _this.CheckedChanged -= x
                ), x=> x.EventArgs);
            }
        }
     }
}
