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
    /// <see cref="System.Windows.Forms.ToolStripPanel"/>
    /// </summary>
    public class ToolStripPanelEvents : System.Windows.Forms.ContainerControlEvents
    {
        // ReSharper disable once InconsistentNaming
        private readonly ToolStripPanel _this;

        /// <summary>
        /// Observable for the AutoSizeChanged event on ToolStripPanel
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.AutoSizeChanged += x,
                 x => this._this.AutoSizeChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the RendererChanged event on ToolStripPanel
        /// </summary>
        public IObservable<EventArgs> RendererChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.RendererChanged += x,
                 x => this._this.RendererChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TabIndexChanged event on ToolStripPanel
        /// </summary>
        public IObservable<EventArgs> TabIndexChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TabIndexChanged += x,
                 x => this._this.TabIndexChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TabStopChanged event on ToolStripPanel
        /// </summary>
        public IObservable<EventArgs> TabStopChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TabStopChanged += x,
                 x => this._this.TabStopChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TextChanged event on ToolStripPanel
        /// </summary>
        public IObservable<EventArgs> TextChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TextChanged += x,
                 x => this._this.TextChanged -= x)
           .Select(x => x.EventArgs);
    }
}
