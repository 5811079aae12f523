/*
 * Extends the form event wrapper for a ThreadExceptionDialog with one AutoSizeChanged observable,
 * which attaches its handler on subscription, detaches it on disposal and drops the sender.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxThreadExceptionDialogEvents: RxFormEvents
    {
        private readonly ThreadExceptionDialog _data;

        public RxThreadExceptionDialogEvents(ThreadExceptionDialog data)
            : base(data)
        {
            _data = data;
        }
         

        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.AutoSizeChanged +=x, x => _data.AutoSizeChanged -=x); 

    }
}
