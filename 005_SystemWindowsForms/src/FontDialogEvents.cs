using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes the FontDialog's Apply event as an observable, in addition to the events inherited
    /// from CommonDialogEvents.
    /// </summary>
    public class FontDialogEvents : System.Windows.Forms.CommonDialogEvents
    {

        private System.Windows.Forms.FontDialog _this;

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
