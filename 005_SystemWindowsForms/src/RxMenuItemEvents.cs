using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxMenuItemEvents.
/// </summary>
public class RxMenuItemEvents : System.ComponentModel.RxComponentEvents
{
    private readonly MenuItem _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxMenuItemEvents"/> class.
    /// </summary>
    /// <param name="data">The MenuItem.</param>
    public RxMenuItemEvents(MenuItem data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="MenuItem.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="MenuItem.DrawItem"/> event as an observable DrawItemEventArgs.
    /// </summary>
    public IObservable<DrawItemEventArgs> DrawItem =>
        Observable.FromEvent<DrawItemEventHandler, DrawItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DrawItem += x,
            x => _data.DrawItem -= x);

    /// <summary>
    /// Exposes the <see cref="MenuItem.MeasureItem"/> event as an observable MeasureItemEventArgs.
    /// </summary>
    public IObservable<MeasureItemEventArgs> MeasureItem =>
        Observable.FromEvent<MeasureItemEventHandler, MeasureItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MeasureItem += x,
            x => _data.MeasureItem -= x);

    /// <summary>
    /// Exposes the <see cref="MenuItem.Popup"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Popup =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Popup += x,
            x => _data.Popup -= x);

    /// <summary>
    /// Exposes the <see cref="MenuItem.Select"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Select =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Select += x,
            x => _data.Select -= x);
}
