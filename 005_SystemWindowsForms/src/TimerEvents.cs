using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.Timer
    /// </summary>
    public partial class TimerEvents :
        global::System.ComponentModel.ComponentEvents
    {
        /// <summary>
        /// The wrapped Timer. Component-level events such as Disposed come from ComponentEvents.
        /// </summary>
        private Timer _this;
        /// <summary>
        /// Ticks are raised on the UI message loop, so OnNext runs on the UI thread. Subscribing
        /// does not start the timer, and disposing does not stop it.
        /// </summary>
        public IObservable<System.EventArgs> Tick { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.Tick += x, 
                x => _this.Tick -= x),
            x => x.EventArgs); } }
    }
}
