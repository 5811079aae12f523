/*
 * Exposes the CollectionChanged event of a DataGridViewRowCollection as an observable; the event
 * handler exists only while a subscription is live.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class RxDataGridViewRowCollectionEvents
    {

        private System.Windows.Forms.DataGridViewRowCollection _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridViewRowCollectionEvents"/> class.
        /// </summary>
        /// <param name="data">The DataGridViewRowCollection.</param>
        public RxDataGridViewRowCollectionEvents(System.Windows.Forms.DataGridViewRowCollection data)
        {
            // The lambdas in CollectionChanged read this field at subscribe and dispose time
            // rather than capturing the constructor argument.
            _this = data;
        }

        public System.IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged
        {
            get
            {
                // Each read returns a new observable. Select discards the sender, so only the
                // CollectionChangeEventArgs, with its Action and Element, reaches the observer.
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
