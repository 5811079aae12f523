/*
 * Wraps a TabPage's change notifications as Rx observables, adding to the panel wrapper it derives
 * from. Each property builds a fresh observable through Observable.FromEvent on every read.
 * Subscribing adds a handler to the page's event, and disposing the subscription removes it. The
 * handler forwards only the EventArgs and drops the sender.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxTabPageEvents: RxPanelEvents
    {
        /// <summary>
        /// Typed as TabPage rather than the base class's type so the add and remove lambdas can
        /// reach TabPage's events. It holds the same instance that was passed to the base
        /// constructor.
        /// </summary>
        private readonly TabPage _data;

        public RxTabPageEvents(TabPage data)
            : base(data)
        {
            _data = data;
        }
         

        /// <summary>
        /// The conversion lambda turns Rx's Action&lt;EventArgs&gt; into an EventHandler. Because
        /// the sender is discarded, an observer that needs the page must keep its own reference to
        /// it.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.AutoSizeChanged +=x, x => _data.AutoSizeChanged -=x); 


        public IObservable<EventArgs> DockChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.DockChanged +=x, x => _data.DockChanged -=x); 


        public IObservable<EventArgs> EnabledChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.EnabledChanged +=x, x => _data.EnabledChanged -=x); 


        public IObservable<EventArgs> LocationChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.LocationChanged +=x, x => _data.LocationChanged -=x); 


        public IObservable<EventArgs> TabIndexChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.TabIndexChanged +=x, x => _data.TabIndexChanged -=x); 


        public IObservable<EventArgs> TabStopChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.TabStopChanged +=x, x => _data.TabStopChanged -=x); 


        public IObservable<EventArgs> TextChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.TextChanged +=x, x => _data.TextChanged -=x); 


        public IObservable<EventArgs> VisibleChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.VisibleChanged +=x, x => _data.VisibleChanged -=x); 

    }
}
