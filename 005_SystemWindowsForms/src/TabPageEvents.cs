/*
 * Exposes events of a TabPage as Rx observables. Each property wraps one event with
 * Observable.FromEventPattern and projects the event pattern to its EventArgs, so subscribers
 * never see the sender. Nothing is attached to the page until someone subscribes. Each
 * subscription adds its own handler to the event, and disposing that subscription removes the
 * handler again.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TabPage
    /// </summary>
    public partial class TabPageEvents :
        global::System.Windows.Forms.PanelEvents
    {
        /// <summary>
        /// The page whose events are wrapped. The add and remove lambdas read it when a
        /// subscription starts or ends, not when a property is read, so it must be set before
        /// anyone subscribes.
        /// </summary>
        private TabPage _this;
        /// <summary>
        /// Every read returns a new cold observable. Subscribing twice adds two separate handlers
        /// to AutoSizeChanged, and each handler gets its own notifications.
        /// </summary>
        public IObservable<System.EventArgs> AutoSizeChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.AutoSizeChanged += x, 
                x => _this.AutoSizeChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> DockChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.DockChanged += x, 
                x => _this.DockChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> EnabledChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.EnabledChanged += x, 
                x => _this.EnabledChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> LocationChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.LocationChanged += x, 
                x => _this.LocationChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> TabIndexChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.TabIndexChanged += x, 
                x => _this.TabIndexChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> TabStopChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.TabStopChanged += x, 
                x => _this.TabStopChanged -= x),
            x => x.EventArgs); } }
        
        public IObservable<System.EventArgs> TextChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.TextChanged += x, 
                x => _this.TextChanged -= x),
            x => x.EventArgs); } }
        
        /// <summary>
        /// The Select discards the sender, so a subscriber that needs the page must reach it some
        /// other way.
        /// </summary>
        public IObservable<System.EventArgs> VisibleChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.VisibleChanged += x, 
                x => _this.VisibleChanged -= x),
            x => x.EventArgs); } }
    }
}
