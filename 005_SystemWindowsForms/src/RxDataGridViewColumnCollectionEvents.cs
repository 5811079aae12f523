/*
 * Surfaces a DataGridViewColumnCollection's CollectionChanged event as an observable that adds its
 * handler when subscribed and removes it when the subscription is disposed.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class RxDataGridViewColumnCollectionEvents
    {

        private System.Windows.Forms.DataGridViewColumnCollection _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridViewColumnCollectionEvents"/> class.
        /// </summary>
        /// <param name="data">The DataGridViewColumnCollection.</param>
        public RxDataGridViewColumnCollectionEvents(System.Windows.Forms.DataGridViewColumnCollection data)
        {
            // No null check is made here; a null collection is only dereferenced when a
            // subscription runs the add lambda.
            _this = data;
        }

        public System.IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged
        {
            get
            {
                // Select strips the sender, leaving CollectionChangeEventArgs whose Action and
                // Element give the kind of change and the column involved. The stream has no
                // completion, so only disposing the subscription detaches the handler.
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.ComponentModel.CollectionChangeEventHandler,
                        System.ComponentModel.CollectionChangeEventArgs
                    >(
                        x => _this.CollectionChanged += x,
                        x => _this.CollectionChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
