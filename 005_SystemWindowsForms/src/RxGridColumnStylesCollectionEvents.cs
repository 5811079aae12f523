using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxGridColumnStylesCollectionEvents.
/// </summary>
public class RxGridColumnStylesCollectionEvents
{
    private readonly GridColumnStylesCollection _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxGridColumnStylesCollectionEvents"/> class.
    /// </summary>
    /// <param name="data">The GridColumnStylesCollection.</param>
    public RxGridColumnStylesCollectionEvents(GridColumnStylesCollection data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="GridColumnStylesCollection.CollectionChanged"/> event as an observable CollectionChangeEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged =>
        Observable.FromEvent<System.ComponentModel.CollectionChangeEventHandler, System.ComponentModel.CollectionChangeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CollectionChanged += x,
            x => _data.CollectionChanged -= x);
}
