using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes the FontDialog's Apply event as an observable, in addition to the events inherited
    /// from RxCommonDialogEvents.
    /// </summary>
    public class RxFontDialogEvents : System.Windows.Forms.RxCommonDialogEvents
    {

        private System.Windows.Forms.FontDialog _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxFontDialogEvents"/> class.
        /// </summary>
        /// <param name="data">The FontDialog.</param>
        public RxFontDialogEvents(System.Windows.Forms.FontDialog data)
            : base(data)
        {
            _this = data;
        }

        public System.IObservable<System.EventArgs> Apply
        {
            get
            {
                // Each subscription adds its own handler and removes it on dispose. Only EventArgs
                // are forwarded, so subscribers read the chosen font from the dialog itself.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.Apply += x,
                        x => _this.Apply -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
