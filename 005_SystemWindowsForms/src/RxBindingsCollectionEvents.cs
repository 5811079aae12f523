using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxBindingsCollectionEvents.
/// </summary>
public class RxBindingsCollectionEvents
{
    /// <summary>
    /// Each property builds a fresh observable on every read, and every subscription attaches its
    /// own handler to this collection, so two subscribers mean two handlers.
    /// </summary>
    private readonly BindingsCollection _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxBindingsCollectionEvents"/> class.
    /// </summary>
    /// <param name="data">The BindingsCollection.</param>
    public RxBindingsCollectionEvents(BindingsCollection data)
    {
        // Nothing is attached here; handlers are added only on subscribe and removed when that
        // subscription is disposed, so this wrapper keeps no handler alive by itself.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="BindingsCollection.CollectionChanged"/> as a observable CollectionChangeEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanged =>
        Observable.FromEvent<System.ComponentModel.CollectionChangeEventHandler, System.ComponentModel.CollectionChangeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CollectionChanged += x,
            x => _data.CollectionChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingsCollection.CollectionChanging"/> as a observable CollectionChangeEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.CollectionChangeEventArgs> CollectionChanging =>
        Observable.FromEvent<System.ComponentModel.CollectionChangeEventHandler, System.ComponentModel.CollectionChangeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CollectionChanging += x,
            x => _data.CollectionChanging -= x);

}
