using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxBindingManagerBaseEvents.
/// </summary>
public class RxBindingManagerBaseEvents
{
    /// <summary>
    /// Held only to attach and detach handlers; every observable below reads this field at
    /// subscription time, so it must be set before any subscription is made.
    /// </summary>
    private readonly BindingManagerBase _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxBindingManagerBaseEvents"/> class.
    /// </summary>
    /// <param name="data">The BindingManagerBase.</param>
    public RxBindingManagerBaseEvents(BindingManagerBase data)
    {
        // No null check here, so a null manager is accepted and only fails when a subscriber
        // attaches a handler, not at construction.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="BindingManagerBase.BindingComplete"/> as a observable BindingCompleteEventArgs.
    /// </summary>
    public IObservable<BindingCompleteEventArgs> BindingComplete =>
        Observable.FromEvent<BindingCompleteEventHandler, BindingCompleteEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BindingComplete += x,
            x => _data.BindingComplete -= x);

    /// <summary>
    /// Exposes the <see cref="BindingManagerBase.CurrentChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CurrentChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CurrentChanged += x,
            x => _data.CurrentChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingManagerBase.CurrentItemChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CurrentItemChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CurrentItemChanged += x,
            x => _data.CurrentItemChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingManagerBase.DataError"/> as a observable BindingManagerDataErrorEventArgs.
    /// </summary>
    public IObservable<BindingManagerDataErrorEventArgs> DataError =>
        Observable.FromEvent<BindingManagerDataErrorEventHandler, BindingManagerDataErrorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DataError += x,
            x => _data.DataError -= x);

    /// <summary>
    /// Exposes the <see cref="BindingManagerBase.PositionChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PositionChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PositionChanged += x,
            x => _data.PositionChanged -= x);
}
