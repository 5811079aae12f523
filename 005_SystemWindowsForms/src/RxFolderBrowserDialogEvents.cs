using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes the FolderBrowserDialog's HelpRequest event as an observable, alongside the events
    /// inherited from RxCommonDialogEvents.
    /// </summary>
    public class RxFolderBrowserDialogEvents : System.Windows.Forms.RxCommonDialogEvents
    {

        private System.Windows.Forms.FolderBrowserDialog _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxFolderBrowserDialogEvents"/> class.
        /// </summary>
        /// <param name="data">The FolderBrowserDialog.</param>
        public RxFolderBrowserDialogEvents(System.Windows.Forms.FolderBrowserDialog data)
            : base(data)
        {
            _this = data;
        }

        public System.IObservable<System.EventArgs> HelpRequest
        {
            get
            {
                // Subscribe before showing the dialog. Events raised before the subscription are
                // not replayed.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.HelpRequest += x,
                        x => _this.HelpRequest -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
