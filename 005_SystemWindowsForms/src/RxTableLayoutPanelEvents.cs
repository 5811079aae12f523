using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TableLayoutPanel
    /// </summary>
    public partial class RxTableLayoutPanelEvents :
        global::System.Windows.Forms.RxPanelEvents
    {
        /// <summary>
        /// The wrapped TableLayoutPanel. Events declared on Panel come from the RxPanelEvents base
        /// class, and only CellPaint is added here.
        /// </summary>
        private TableLayoutPanel _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxTableLayoutPanelEvents"/> class.
        /// </summary>
        /// <param name="data">The TableLayoutPanel.</param>
        public RxTableLayoutPanelEvents(TableLayoutPanel data)
            : base(data)
        {
            _this = data;
        }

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
