/*
 * Adds Rx streams for the check-state events of a ToolStripMenuItem on top of the drop-down and
 * item streams it inherits. They are built the same way: subscribing attaches a handler to _this
 * and disposing detaches it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class ToolStripMenuItemEvents : ToolStripDropDownItemEvents
    {


        /// <summary>
        /// Only the two check streams read this field; the inherited streams use the base classes'
        /// own _this fields.
        /// </summary>
        private ToolStripMenuItem _this;


		#region Events Property CheckedChanged ToolStripMenuItemEvents
		public IObservable<EventArgs> CheckedChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CheckedChanged += x, x => _this.CheckedChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //CheckedChanged


		#region Events Property CheckStateChanged ToolStripMenuItemEvents
		public IObservable<EventArgs> CheckStateChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CheckStateChanged += x, x => _this.CheckStateChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //CheckStateChanged
    }
}
