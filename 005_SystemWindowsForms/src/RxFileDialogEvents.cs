using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;
using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes the FileDialog's FileOk event as an observable, in addition to the events from
    /// RxCommonDialogEvents.
    /// </summary>
    public class RxFileDialogEvents : System.Windows.Forms.RxCommonDialogEvents
    {

        private System.Windows.Forms.FileDialog _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxFileDialogEvents"/> class.
        /// </summary>
        /// <param name="data">The FileDialog.</param>
        public RxFileDialogEvents(System.Windows.Forms.FileDialog data)
            : base(data)
        {
            _this = data;
        }

        public System.IObservable<System.ComponentModel.CancelEventArgs> FileOk
        {
            get
            {
                // OnNext runs synchronously inside the event. Setting Cancel on the forwarded
                // CancelEventArgs therefore still keeps the dialog open. That only holds if no
                // asynchronous scheduling operator sits between the event and the subscriber.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.ComponentModel.CancelEventHandler,
                        System.ComponentModel.CancelEventArgs
                    >(
                        x => _this.FileOk += x,
                        x => _this.FileOk -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
