namespace System.Windows.Forms
{
    using System.Reactive;
    using System.Windows.Forms;
    using System.Reactive.Linq;

    /// <summary>
    /// Only Scroll is exposed here. Any other Control events come from the ControlEvents base type.
    /// </summary>
    public class ScrollableControlEvents : ControlEvents
    {
        private ScrollableControl _this;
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
