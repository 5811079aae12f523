using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes the ErrorProvider's RightToLeftChanged event as an observable, alongside the
    /// component events inherited from RxComponentEvents.
    /// </summary>
    public class RxErrorProviderEvents : System.ComponentModel.RxComponentEvents
    {

        private System.Windows.Forms.ErrorProvider _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxErrorProviderEvents"/> class.
        /// </summary>
        /// <param name="data">The ErrorProvider.</param>
        public RxErrorProviderEvents(System.Windows.Forms.ErrorProvider data)
            : base(data)
        {
            _this = data;
        }

        public System.IObservable<System.EventArgs> RightToLeftChanged
        {
            get
            {
                // The handler is attached at subscribe time and detached on dispose. The sender is
                // dropped.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.RightToLeftChanged += x,
                        x => _this.RightToLeftChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
