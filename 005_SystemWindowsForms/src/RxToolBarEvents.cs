/*
 * Wraps a ToolBar's events as Rx observables on top of the control wrapper. Each property read
 * yields a new Observable.FromEvent stream, whose handler is added to the toolbar event on
 * subscription and removed when the subscription is disposed. Property-change events emit plain
 * EventArgs, button events emit ToolBarButtonClickEventArgs, and paint emits PaintEventArgs; the
 * sender is never forwarded.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxToolBarEvents: RxControlEvents
    {
        /// <summary>
        /// Held as ToolBar so the add and remove lambdas can reach ToolBar-specific events such as
        /// ButtonClick. It is the same instance the base constructor receives.
        /// </summary>
        private readonly ToolBar _data;

        public RxToolBarEvents(ToolBar data)
            : base(data)
        {
            _data = data;
        }
         

        /// <summary>
        /// These streams never complete on their own, so an observer stops receiving events only by
        /// disposing its subscription, which unhooks the handler.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.AutoSizeChanged +=x, x => _data.AutoSizeChanged -=x); 
         

        public IObservable<EventArgs> BackColorChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BackColorChanged +=x, x => _data.BackColorChanged -=x); 


        public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BackgroundImageChanged +=x, x => _data.BackgroundImageChanged -=x); 


        public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BackgroundImageLayoutChanged +=x, x => _data.BackgroundImageLayoutChanged -=x); 


        /// <summary>
        /// The conversion builds a ToolBarButtonClickEventHandler around Rx's callback. Because the
        /// sender is dropped, the clicked button is found through the event args' Button property.
        /// </summary>
        public IObservable<System.Windows.Forms.ToolBarButtonClickEventArgs> ButtonClick => Observable.FromEvent<System.Windows.Forms.ToolBarButtonClickEventHandler, System.Windows.Forms.ToolBarButtonClickEventArgs>(eventHandler => { return delegate(System.Object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e) { eventHandler(e); }; }, x => _data.ButtonClick +=x, x => _data.ButtonClick -=x); 


        /// <summary>
        /// Uses the same handler and argument types as ButtonClick, so one observer can handle both
        /// streams, but each stream attaches to a separate event.
        /// </summary>
        public IObservable<System.Windows.Forms.ToolBarButtonClickEventArgs> ButtonDropDown => Observable.FromEvent<System.Windows.Forms.ToolBarButtonClickEventHandler, System.Windows.Forms.ToolBarButtonClickEventArgs>(eventHandler => { return delegate(System.Object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e) { eventHandler(e); }; }, x => _data.ButtonDropDown +=x, x => _data.ButtonDropDown -=x); 


        public IObservable<EventArgs> ForeColorChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.ForeColorChanged +=x, x => _data.ForeColorChanged -=x); 


        public IObservable<EventArgs> ImeModeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.ImeModeChanged +=x, x => _data.ImeModeChanged -=x); 


        /// <summary>
        /// As with other paint events, the PaintEventArgs is tied to the current paint pass, so
        /// drawing should happen inside OnNext.
        /// </summary>
        public IObservable<System.Windows.Forms.PaintEventArgs> Paint => Observable.FromEvent<System.Windows.Forms.PaintEventHandler, System.Windows.Forms.PaintEventArgs>(eventHandler => { return delegate(System.Object sender,System.Windows.Forms.PaintEventArgs e) { eventHandler(e); }; }, x => _data.Paint +=x, x => _data.Paint -=x); 


        public IObservable<EventArgs> RightToLeftChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.RightToLeftChanged +=x, x => _data.RightToLeftChanged -=x); 


        public IObservable<EventArgs> TextChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.TextChanged +=x, x => _data.TextChanged -=x); 

    }
}
