using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxBindingSourceEvents.
/// </summary>
public class RxBindingSourceEvents : System.ComponentModel.RxComponentEvents
{
    /// <summary>
    /// Typed as BindingSource so its own events are reachable alongside those exposed by the
    /// component base.
    /// </summary>
    private readonly BindingSource _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxBindingSourceEvents"/> class.
    /// </summary>
    /// <param name="data">The BindingSource.</param>
    public RxBindingSourceEvents(BindingSource data)
        : base(data)
    {
        // Set after the base constructor, which receives the same instance; a base constructor
        // that subscribed to a derived property would see this field still null.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="BindingSource.AddingNew"/> as a observable AddingNewEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.AddingNewEventArgs> AddingNew =>
        Observable.FromEvent<System.ComponentModel.AddingNewEventHandler, System.ComponentModel.AddingNewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AddingNew += x,
            x => _data.AddingNew -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.BindingComplete"/> as a observable BindingCompleteEventArgs.
    /// </summary>
    public IObservable<BindingCompleteEventArgs> BindingComplete =>
        Observable.FromEvent<BindingCompleteEventHandler, BindingCompleteEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BindingComplete += x,
            x => _data.BindingComplete -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.CurrentChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CurrentChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CurrentChanged += x,
            x => _data.CurrentChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.CurrentItemChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CurrentItemChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CurrentItemChanged += x,
            x => _data.CurrentItemChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.DataError"/> as a observable BindingManagerDataErrorEventArgs.
    /// </summary>
    public IObservable<BindingManagerDataErrorEventArgs> DataError =>
        Observable.FromEvent<BindingManagerDataErrorEventHandler, BindingManagerDataErrorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DataError += x,
            x => _data.DataError -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.DataMemberChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DataMemberChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DataMemberChanged += x,
            x => _data.DataMemberChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.DataSourceChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DataSourceChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DataSourceChanged += x,
            x => _data.DataSourceChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.ListChanged"/> as a observable ListChangedEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.ListChangedEventArgs> ListChanged =>
        Observable.FromEvent<System.ComponentModel.ListChangedEventHandler, System.ComponentModel.ListChangedEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ListChanged += x,
            x => _data.ListChanged -= x);

    /// <summary>
    /// Exposes the <see cref="BindingSource.PositionChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PositionChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PositionChanged += x,
            x => _data.PositionChanged -= x);
}
