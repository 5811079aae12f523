/*
 * Wraps events of a TextBoxBase as observables of their event arguments, with every property built
 * the same way. FromEventPattern attaches a handler to the control's event on subscribe and
 * detaches it on dispose, and Select strips the sender. Events that use plain EventHandler go
 * through the non-generic FromEventPattern. MouseClick and Paint name their delegate and argument
 * types so the handler lambdas match MouseEventHandler and PaintEventHandler.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TextBoxBase
    /// </summary>
    public partial class TextBoxBaseEvents :
        global::System.Windows.Forms.ControlEvents
    {
        /// <summary>
        /// The control behind every wrapper here. It is dereferenced inside the add and remove
        /// lambdas, so a null value fails only once an observable is subscribed or its subscription
        /// is disposed.
        /// </summary>
        private TextBoxBase _this;
        /// <summary>
        /// Each read builds a new observable. Nothing is attached to AcceptsTabChanged until
        /// Subscribe is called, and two subscribers produce two handlers on the control.
        /// </summary>
        public IObservable<System.EventArgs> AcceptsTabChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.AcceptsTabChanged += x, 
                x => _this.AcceptsTabChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> AutoSizeChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.AutoSizeChanged += x, 
                x => _this.AutoSizeChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> BackgroundImageChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.BackgroundImageChanged += x, 
                x => _this.BackgroundImageChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> BackgroundImageLayoutChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.BackgroundImageLayoutChanged += x, 
                x => _this.BackgroundImageLayoutChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> BorderStyleChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.BorderStyleChanged += x, 
                x => _this.BorderStyleChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// Exposed as plain EventArgs; the MouseClick property below gives typed MouseEventArgs
        /// instead.
        /// </summary>
        public IObservable<System.EventArgs> Click { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.Click += x, 
                x => _this.Click -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// Needs explicit type arguments because MouseClick is a MouseEventHandler, not an
        /// EventHandler. The projection yields the MouseEventArgs with Location, Button and Clicks
        /// intact.
        /// </summary>
        public IObservable<System.Windows.Forms.MouseEventArgs> MouseClick { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.MouseEventHandler, System.Windows.Forms.MouseEventArgs>(
                x => _this.MouseClick += x, 
                x => _this.MouseClick -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> HideSelectionChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.HideSelectionChanged += x, 
                x => _this.HideSelectionChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> ModifiedChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.ModifiedChanged += x, 
                x => _this.ModifiedChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> MultilineChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.MultilineChanged += x, 
                x => _this.MultilineChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> PaddingChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.PaddingChanged += x, 
                x => _this.PaddingChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> ReadOnlyChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.ReadOnlyChanged += x, 
                x => _this.ReadOnlyChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// The PaintEventArgs Graphics is valid only while the event is being raised. Subscribers
        /// should therefore draw synchronously in OnNext, because a scheduling operator placed
        /// after this observable could hand over a Graphics that has already been disposed.
        /// </summary>
        public IObservable<System.Windows.Forms.PaintEventArgs> Paint { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.PaintEventHandler, System.Windows.Forms.PaintEventArgs>(
                x => _this.Paint += x, 
                x => _this.Paint -= x),
            x => x.EventArgs); } }
    }
}
