using System.Reactive.Linq;

// ReSharper disable once CheckNamespace
// ReSharper disable once UnusedMember.Global
// ReSharper disable once RedundantUsingDirective
using System.Windows.Forms;
// ReSharper disable once RedundantUsingDirective
using System;

// ReSharper disable once CheckNamespace
namespace System.Windows.Forms
{
    using System.Reactive;

    using System;

    /// <summary>
    /// This class adds some Rx observables to the class
    /// <see cref="System.Windows.Forms.ToolStripContentPanel"/>
    /// </summary>
    public class RxToolStripContentPanelEvents : System.Windows.Forms.RxPanelEvents
    {
        // ReSharper disable once InconsistentNaming
        private readonly ToolStripContentPanel _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolStripContentPanelEvents"/> class.
        /// </summary>
        /// <param name="data">The ToolStripContentPanel.</param>
        public RxToolStripContentPanelEvents(ToolStripContentPanel data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        /// Observable for the AutoSizeChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.AutoSizeChanged += x,
                 x => this._this.AutoSizeChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the CausesValidationChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> CausesValidationChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.CausesValidationChanged += x,
                 x => this._this.CausesValidationChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the DockChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> DockChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.DockChanged += x,
                 x => this._this.DockChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the Load event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> Load => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.Load += x,
                 x => this._this.Load -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the LocationChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> LocationChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.LocationChanged += x,
                 x => this._this.LocationChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TabIndexChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> TabIndexChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TabIndexChanged += x,
                 x => this._this.TabIndexChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TabStopChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> TabStopChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TabStopChanged += x,
                 x => this._this.TabStopChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the RendererChanged event on ToolStripContentPanel
        /// </summary>
        public IObservable<EventArgs> RendererChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.RendererChanged += x,
                 x => this._this.RendererChanged -= x)
           .Select(x => x.EventArgs);
    }
}
