/*
 * Turns a Windows Forms Timer's Tick event into an observable of EventArgs; the handler is
 * attached only while subscribed, and ticks arrive on the UI thread that owns the timer.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxTimerEvents: System.ComponentModel.RxComponentEvents
    {
        private readonly Timer _data;

        public RxTimerEvents(Timer data)
            : base(data)
        {
            _data = data;
        }
         

        public IObservable<EventArgs> Tick => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.Tick +=x, x => _data.Tick -=x); 

    }
}
