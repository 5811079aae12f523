/*
 * Wraps a GridTableStylesCollection so its CollectionChanged event can be consumed as an
 * observable stream of CollectionChangeEventArgs.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.ComponentModel;

namespace System.Windows.Forms
{
	public partial class RxGridTableStylesCollectionEvents
	{
		private GridTableStylesCollection _this;

		/// <summary>
		/// Initializes a new instance of the <see cref="RxGridTableStylesCollectionEvents"/> class.
		/// </summary>
		/// <param name="data">The GridTableStylesCollection.</param>
		public RxGridTableStylesCollectionEvents(GridTableStylesCollection data)
		{
			_this = data;
		}

		/// <summary>
		/// Each read returns a new observable that adds a handler per subscription, removes it on
		/// disposal, and drops the sender, keeping only the event args.
		/// </summary>
		public IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged => Observable.FromEventPattern<CollectionChangeEventHandler, CollectionChangeEventArgs>(x => _this.CollectionChanged += x, x => _this.CollectionChanged -= x).Select(x => x.EventArgs);
	}
}
