namespace System.Windows.Forms
{
    using System.Reactive;
    using System.Windows.Forms;
    using System.Reactive.Linq;

    /// <summary>
    /// Only Scroll is exposed here. Any other Control events come from the RxControlEvents base type.
    /// </summary>
    public class RxScrollableControlEvents : RxControlEvents
    {
        private ScrollableControl _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxScrollableControlEvents"/> class.
        /// </summary>
        /// <param name="data">The ScrollableControl.</param>
        public RxScrollableControlEvents(ScrollableControl data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        /// ScrollEventArgs is passed through unchanged, so an observer may adjust NewValue
        /// synchronously.
        /// </summary>
        public IObservable<ScrollEventArgs> Scroll
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<ScrollEventHandler,ScrollEventArgs>(
                    x => _this.Scroll += x
                  , x => _this.Scroll -= x
                ), x=> x.EventArgs);
            }
        }
     }
}
