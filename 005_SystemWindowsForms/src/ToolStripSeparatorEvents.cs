using System;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Events class for ToolStripSeparator
    /// </summary>
    public class ToolStripSeparatorEvents : ToolStripItemEvents
    {
        /// <summary>
        /// Each stream attaches a handler to the separator held here at subscribe time, not at
        /// property access. That separator must be set before Subscribe, and disposing the
        /// subscription removes that handler. Only event arguments are emitted, never the sender.
        /// </summary>
        ToolStripSeparator _this;

        /// <summary>
        /// Occurs when the value of the Enabled property changes.
        /// </summary>
        public IObservable<EventArgs> EnabledChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.EnabledChanged += x, x => _this.EnabledChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the value of the DisplayStyle property changes
        /// </summary>
        public IObservable<EventArgs> DisplayStyleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DisplayStyleChanged += x, x => _this.DisplayStyleChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the Text property changes.
        /// </summary>
        public IObservable<EventArgs> TextChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TextChanged += x, x => _this.TextChanged -= x).Select(x => x.EventArgs);


    }
}
