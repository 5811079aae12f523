/*
 * Wraps the PropertyGrid events as Rx observables so callers can compose them with LINQ operators
 * instead of attaching handlers directly. Each property getter builds a new observable from an
 * add/remove pair on the `_this` grid, then projects every event to its EventArgs, dropping the
 * sender. No handler is attached when a getter is called. Subscribing runs the add lambda, and
 * disposing the subscription runs the matching remove lambda. All properties share only the
 * `_this` field, which the lambdas read at subscribe and dispose time.
 */
namespace System.Windows.Forms
{
    using System.Reactive;
    using System.Windows.Forms;
    using System.Reactive.Linq;

    public class PropertyGridEvents : ContainerControlEvents
    {
        /// <summary>
        /// Grid whose events are exposed. It is read inside the add and remove lambdas, not in the
        /// getters, so it must be non-null when Subscribe is called, or the += throws
        /// NullReferenceException.
        /// </summary>
        private PropertyGrid _this;
        /// <summary>
        /// Every read returns a fresh observable. Two reads yield independent sequences, and each
        /// subscription adds its own handler to the grid event.
        /// </summary>
        public IObservable<EventArgs> BackgroundImageChanged
        {
            get
            {
                // Select keeps only x.EventArgs. Since the plain EventArgs type carries no data,
                // subscribers learn only that the change happened, and must read the grid itself
                // for the new value.
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.BackgroundImageChanged += x
                  , x => _this.BackgroundImageChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> BackgroundImageLayoutChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.BackgroundImageLayoutChanged += x
                  , x => _this.BackgroundImageLayoutChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.ForeColorChanged += x
                  , x => _this.ForeColorChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> PaddingChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.PaddingChanged += x
                  , x => _this.PaddingChanged -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// Subscribing after the text has already changed does not replay that change. Only events
        /// raised while the subscription is live are delivered.
        /// </summary>
        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.TextChanged += x
                  , x => _this.TextChanged -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// The handler type in FromEventPattern must be KeyEventHandler to match the event's
        /// delegate. EventHandler would not compile in the += lambda.
        /// </summary>
        public IObservable<KeyEventArgs> KeyDown
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<KeyEventHandler,KeyEventArgs>(
                    x => _this.KeyDown += x
                  , x => _this.KeyDown -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// KeyPressEventArgs exposes KeyChar, the character produced, while KeyDown and KeyUp
        /// report key codes. KeyPress fires between them for character keys.
        /// </summary>
        public IObservable<KeyPressEventArgs> KeyPress
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<KeyPressEventHandler,KeyPressEventArgs>(
                    x => _this.KeyPress += x
                  , x => _this.KeyPress -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<KeyEventArgs> KeyUp
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<KeyEventHandler,KeyEventArgs>(
                    x => _this.KeyUp += x
                  , x => _this.KeyUp -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// MouseEventArgs carries Button, Clicks, X, Y and Delta, so each pushed value has the full
        /// mouse state for that event.
        /// </summary>
        public IObservable<MouseEventArgs> MouseDown
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<MouseEventHandler,MouseEventArgs>(
                    x => _this.MouseDown += x
                  , x => _this.MouseDown -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<MouseEventArgs> MouseUp
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<MouseEventHandler,MouseEventArgs>(
                    x => _this.MouseUp += x
                  , x => _this.MouseUp -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// MouseMove can fire many times per second. Heavy work in a subscriber runs on the thread
        /// that raised the event, which is normally the UI thread.
        /// </summary>
        public IObservable<MouseEventArgs> MouseMove
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<MouseEventHandler,MouseEventArgs>(
                    x => _this.MouseMove += x
                  , x => _this.MouseMove -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> MouseEnter
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.MouseEnter += x
                  , x => _this.MouseEnter -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> MouseLeave
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.MouseLeave += x
                  , x => _this.MouseLeave -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// PropertyValueChangedEventArgs carries ChangedItem and OldValue. The new value is read
        /// from ChangedItem.Value, because the args hold only the previous one.
        /// </summary>
        public IObservable<PropertyValueChangedEventArgs> PropertyValueChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<PropertyValueChangedEventHandler,PropertyValueChangedEventArgs>(
                    x => _this.PropertyValueChanged += x
                  , x => _this.PropertyValueChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<PropertyTabChangedEventArgs> PropertyTabChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<PropertyTabChangedEventHandler,PropertyTabChangedEventArgs>(
                    x => _this.PropertyTabChanged += x
                  , x => _this.PropertyTabChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> PropertySortChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.PropertySortChanged += x
                  , x => _this.PropertySortChanged -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// SelectedGridItemChangedEventArgs provides both OldSelection and NewSelection, so a
        /// subscriber can compare the two without keeping its own state.
        /// </summary>
        public IObservable<SelectedGridItemChangedEventArgs> SelectedGridItemChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<SelectedGridItemChangedEventHandler,SelectedGridItemChangedEventArgs>(
                    x => _this.SelectedGridItemChanged += x
                  , x => _this.SelectedGridItemChanged -= x
                ), x=> x.EventArgs);
            }
        }

        /// <summary>
        /// Disposing the subscription runs the remove lambda, which detaches the handler from the
        /// grid event again.
        /// </summary>
        public IObservable<EventArgs> SelectedObjectsChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.SelectedObjectsChanged += x
                  , x => _this.SelectedObjectsChanged -= x
                ), x=> x.EventArgs);
            }
        }
     }
}
