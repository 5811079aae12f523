/*
 * Wraps the CollectionChanged event of a DataGridViewCellCollection in an observable of
 * CollectionChangeEventArgs; the handler is attached on subscribe and removed on dispose.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class RxDataGridViewCellCollectionEvents
    {

        /// <summary>
        /// Stored once by the constructor and read by the add and remove lambdas at subscribe and
        /// dispose time.
        /// </summary>
        private System.Windows.Forms.DataGridViewCellCollection _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridViewCellCollectionEvents"/> class.
        /// </summary>
        /// <param name="data">The DataGridViewCellCollection.</param>
        public RxDataGridViewCellCollectionEvents(System.Windows.Forms.DataGridViewCellCollection data)
        {
            _this = data;
        }

        public System.IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged
        {
            get
            {
                // Each read builds a new observable. Select drops the sender and passes on the
                // args, whose Action and Element describe the change.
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
