using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes DomainUpDown events as observables, in addition to those inherited from
    /// RxUpDownBaseEvents. Each read returns a new observable, and each subscription holds its own
    /// handler until it is disposed.
    /// </summary>
    public class RxDomainUpDownEvents : System.Windows.Forms.RxUpDownBaseEvents
    {

        private System.Windows.Forms.DomainUpDown _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDomainUpDownEvents"/> class.
        /// </summary>
        /// <param name="data">The DomainUpDown.</param>
        public RxDomainUpDownEvents(System.Windows.Forms.DomainUpDown data)
            : base(data)
        {
            _this = data;
        }

        public System.IObservable<System.EventArgs> PaddingChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.PaddingChanged += x,
                        x => _this.PaddingChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Only EventArgs are forwarded. To find the new selection, read it from the control inside
        /// OnNext.
        /// </summary>
        public System.IObservable<System.EventArgs> SelectedItemChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.SelectedItemChanged += x,
                        x => _this.SelectedItemChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
