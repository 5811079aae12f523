/*
 * Presents a DataGridViewColumn's Disposed event as an observable of EventArgs; subscribing
 * attaches a handler to the column and disposing the subscription removes it.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxDataGridViewColumnEvents
    {

        private System.Windows.Forms.DataGridViewColumn _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridViewColumnEvents"/> class.
        /// </summary>
        /// <param name="data">The DataGridViewColumn.</param>
        public RxDataGridViewColumnEvents(System.Windows.Forms.DataGridViewColumn data)
        {
            _this = data;
        }

        public System.IObservable<System.EventArgs> Disposed
        {
            get
            {
                // The stream does not complete when the column raises Disposed. It emits the
                // EventArgs, and the handler stays attached until the subscription itself is
                // disposed.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.Disposed += x,
                        x => _this.Disposed -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
