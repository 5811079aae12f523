using System;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Events class for ToolStripSplitButton
    /// </summary>
    public class ToolStripSplitButtonEvents : ToolStripDropDownItemEvents
    {
        /// <summary>
        /// ButtonClick covers the button portion only, while the base class covers the item as a
        /// whole. Subscribing needs the split button held here, and each subscription adds one
        /// handler that is removed on dispose.
        /// </summary>
        ToolStripSplitButton _this;

        /// <summary>
        /// Occurs when the button portion of the split button is clicked.
        /// </summary>
        public IObservable<EventArgs> ButtonClick => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ButtonClick += x, x => _this.ButtonClick -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the button portion of the split button is double-clicked.
        /// </summary>
        public IObservable<EventArgs> ButtonDoubleClick => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ButtonDoubleClick += x, x => _this.ButtonDoubleClick -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the DefaultItem property changes.
        /// </summary>
        public IObservable<EventArgs> DefaultItemChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DefaultItemChanged += x, x => _this.DefaultItemChanged -= x).Select(x => x.EventArgs);


    }
}
