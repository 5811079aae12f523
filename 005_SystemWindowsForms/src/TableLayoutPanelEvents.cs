using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TableLayoutPanel
    /// </summary>
    public partial class TableLayoutPanelEvents :
        global::System.Windows.Forms.PanelEvents
    {
        /// <summary>
        /// The wrapped TableLayoutPanel. Events declared on Panel come from the PanelEvents base
        /// class, and only CellPaint is added here.
        /// </summary>
        private TableLayoutPanel _this;
        /// <summary>
        /// Raised once per cell during painting. The yielded args, with their graphics and cell
        /// bounds, are valid only inside the synchronous OnNext call.
        /// </summary>
        public IObservable<System.Windows.Forms.TableLayoutCellPaintEventArgs> CellPaint { get { return Observable.Select(
            Observable.FromEventPattern<System.Windows.Forms.TableLayoutCellPaintEventHandler, System.Windows.Forms.TableLayoutCellPaintEventArgs>(
                x => _this.CellPaint += x, 
                x => _this.CellPaint -= x),
            x => x.EventArgs); } }
    }
}
