/*
 * Wraps TabControl events as IObservable streams, one read-only property per event. Each getter
 * builds a new pipeline on every access: Observable.FromEventPattern attaches a handler to the
 * control's event when a subscriber arrives and removes it when that subscription is disposed.
 * Observable.Select then drops the sender and emits only the event arguments. Nothing is attached
 * until someone subscribes, and each subscription adds its own handler, so two subscribers mean
 * two handlers on the control.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TabControl
    /// </summary>
    public partial class RxTabControlEvents :
        global::System.Windows.Forms.RxControlEvents
    {
        /// <summary>
        /// Target control whose events are wrapped, set by the constructor. Each property reads this
        /// field only when a subscriber arrives.
        /// </summary>
        private TabControl _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxTabControlEvents"/> class.
        /// </summary>
        /// <param name="data">The TabControl.</param>
        public RxTabControlEvents(TabControl data)
            : base(data)
        {
            // Every property reads this field inside its add and remove lambdas, so the field is
            // read when a subscription starts and ends, not when the getter runs.
            _this = data;
        }

        /// <summary>
        /// Reading this property twice gives two separate observables, each attaching its own
        /// BackColorChanged handler once subscribed.
        /// </summary>
        public IObservable<System.EventArgs> BackColorChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.BackColorChanged += x, 
                x => _this.BackColorChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> BackgroundImageChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.BackgroundImageChanged += x, 
                x => _this.BackgroundImageChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// This follows the same pattern as BackgroundImageChanged; a subscriber sees only
        /// EventArgs and must read the new layout from the control itself.
        /// </summary>
        public IObservable<System.EventArgs> BackgroundImageLayoutChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.BackgroundImageLayoutChanged += x, 
                x => _this.BackgroundImageLayoutChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> ForeColorChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.ForeColorChanged += x, 
                x => _this.ForeColorChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> TextChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.TextChanged += x, 
                x => _this.TextChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// The TabControl that raised the event is not passed on, so a subscriber that needs it
        /// must use its own reference to the control.
        /// </summary>
        public IObservable<System.Windows.Forms.DrawItemEventArgs> DrawItem { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.DrawItemEventHandler, System.Windows.Forms.DrawItemEventArgs>(
                x => _this.DrawItem += x, 
                x => _this.DrawItem -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> RightToLeftLayoutChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.RightToLeftLayoutChanged += x, 
                x => _this.RightToLeftLayoutChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// Only plain EventArgs arrive, so the new index has to be read from the control's
        /// SelectedIndex when a value is emitted.
        /// </summary>
        public IObservable<System.EventArgs> SelectedIndexChanged { get { return Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
                x => _this.SelectedIndexChanged += x, 
                x => _this.SelectedIndexChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// Selecting and Deselecting carry TabControlCancelEventArgs, while Selected and Deselected
        /// carry TabControlEventArgs without the Cancel flag.
        /// </summary>
        public IObservable<System.Windows.Forms.TabControlCancelEventArgs> Selecting { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.TabControlCancelEventHandler, System.Windows.Forms.TabControlCancelEventArgs>(
                x => _this.Selecting += x, 
                x => _this.Selecting -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.Windows.Forms.TabControlEventArgs> Selected { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.TabControlEventHandler, System.Windows.Forms.TabControlEventArgs>(
                x => _this.Selected += x, 
                x => _this.Selected -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.Windows.Forms.TabControlCancelEventArgs> Deselecting { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.TabControlCancelEventHandler, System.Windows.Forms.TabControlCancelEventArgs>(
                x => _this.Deselecting += x, 
                x => _this.Deselecting -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.Windows.Forms.TabControlEventArgs> Deselected { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.TabControlEventHandler, System.Windows.Forms.TabControlEventArgs>(
                x => _this.Deselected += x, 
                x => _this.Deselected -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// The sender is dropped here too, so only the PaintEventArgs reach subscribers.
        /// </summary>
        public IObservable<System.Windows.Forms.PaintEventArgs> Paint { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.PaintEventHandler, System.Windows.Forms.PaintEventArgs>(
                x => _this.Paint += x, 
                x => _this.Paint -= x),
            x => x.EventArgs); } }
    }
}
