/*
 * Exposes the events of a TextBoxBase as Rx observables, layered on the general control wrapper it
 * inherits from. Each property read returns a new observable from Observable.FromEvent. That
 * observable adds a handler to the underlying event when subscribed and removes it when the
 * subscription is disposed. Handlers pass on only the event arguments, so property-change streams
 * yield bare EventArgs, while the mouse and paint streams carry their richer argument types.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxTextBoxBaseEvents: RxControlEvents
    {
        /// <summary>
        /// Typed as TextBoxBase so the wrapper can attach to events declared there. The constructor
        /// stores the same instance the base class receives.
        /// </summary>
        private readonly TextBoxBase _data;

        public RxTextBoxBaseEvents(TextBoxBase data)
            : base(data)
        {
            _data = data;
        }
         

        /// <summary>
        /// Because the property is expression-bodied, each read creates a separate observable
        /// instance. Nothing is attached to AcceptsTabChanged until Subscribe is called, and the
        /// handler is removed when that subscription is disposed.
        /// </summary>
        public IObservable<EventArgs> AcceptsTabChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.AcceptsTabChanged +=x, x => _data.AcceptsTabChanged -=x); 
         

        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.AutoSizeChanged +=x, x => _data.AutoSizeChanged -=x); 


        public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BackgroundImageChanged +=x, x => _data.BackgroundImageChanged -=x); 


        public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BackgroundImageLayoutChanged +=x, x => _data.BackgroundImageLayoutChanged -=x); 


        public IObservable<EventArgs> BorderStyleChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.BorderStyleChanged +=x, x => _data.BorderStyleChanged -=x); 


        public IObservable<EventArgs> Click => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.Click +=x, x => _data.Click -=x); 


        public IObservable<EventArgs> HideSelectionChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.HideSelectionChanged +=x, x => _data.HideSelectionChanged -=x); 


        public IObservable<EventArgs> ModifiedChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.ModifiedChanged +=x, x => _data.ModifiedChanged -=x); 


        /// <summary>
        /// MouseClick uses MouseEventHandler, so the conversion delegate must match its (object,
        /// MouseEventArgs) signature. Observers receive the click position and button through the
        /// MouseEventArgs.
        /// </summary>
        public IObservable<System.Windows.Forms.MouseEventArgs> MouseClick => Observable.FromEvent<System.Windows.Forms.MouseEventHandler, System.Windows.Forms.MouseEventArgs>(eventHandler => { return delegate(System.Object sender,System.Windows.Forms.MouseEventArgs e) { eventHandler(e); }; }, x => _data.MouseClick +=x, x => _data.MouseClick -=x); 


        public IObservable<EventArgs> MultilineChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.MultilineChanged +=x, x => _data.MultilineChanged -=x); 


        public IObservable<EventArgs> PaddingChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.PaddingChanged +=x, x => _data.PaddingChanged -=x); 


        /// <summary>
        /// PaintEventArgs belongs to the paint pass that raised it. Observers should therefore draw
        /// with its Graphics inside OnNext rather than after moving the work to another scheduler.
        /// </summary>
        public IObservable<System.Windows.Forms.PaintEventArgs> Paint => Observable.FromEvent<System.Windows.Forms.PaintEventHandler, System.Windows.Forms.PaintEventArgs>(eventHandler => { return delegate(System.Object sender,System.Windows.Forms.PaintEventArgs e) { eventHandler(e); }; }, x => _data.Paint +=x, x => _data.Paint -=x); 


        public IObservable<EventArgs> ReadOnlyChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.ReadOnlyChanged +=x, x => _data.ReadOnlyChanged -=x); 

    }
}
