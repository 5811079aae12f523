/*
 * Turns the drop-down events of a ToolStripDropDownItem into Rx observables, on top of the
 * item-level streams inherited from ToolStripItemEvents. Each getter builds a new FromEventPattern
 * sequence. Its add and remove lambdas attach a handler to _this on subscribe and detach it on
 * dispose, and Select strips the sender.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class ToolStripDropDownItemEvents : ToolStripItemEvents
    {


        /// <summary>
        /// This field is separate from the private _this in ToolStripItemEvents. The four drop-down
        /// streams read this one and the inherited streams read the base one, so both must hold the
        /// same item for every stream to report on it.
        /// </summary>
        private ToolStripDropDownItem _this;


		#region Events Property DropDownClosed ToolStripDropDownItemEvents
		public IObservable<EventArgs> DropDownClosed{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DropDownClosed += x, x => _this.DropDownClosed -= x ).Select(x => x.EventArgs);}}
		#endregion //DropDownClosed


		#region Events Property DropDownOpening ToolStripDropDownItemEvents
		public IObservable<EventArgs> DropDownOpening{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DropDownOpening += x, x => _this.DropDownOpening -= x ).Select(x => x.EventArgs);}}
		#endregion //DropDownOpening


		#region Events Property DropDownOpened ToolStripDropDownItemEvents
		public IObservable<EventArgs> DropDownOpened{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.DropDownOpened += x, x => _this.DropDownOpened -= x ).Select(x => x.EventArgs);}}
		#endregion //DropDownOpened


		#region Events Property DropDownItemClicked ToolStripDropDownItemEvents
		public IObservable<ToolStripItemClickedEventArgs> DropDownItemClicked{ get	{ return Observable.FromEventPattern<ToolStripItemClickedEventHandler, ToolStripItemClickedEventArgs>(x => _this.DropDownItemClicked += x, x => _this.DropDownItemClicked -= x ).Select(x => x.EventArgs);}}
		#endregion //DropDownItemClicked
    }
}
