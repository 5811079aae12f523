using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxPanelEvents.
/// </summary>
public class RxPanelEvents : RxScrollableControlEvents
{
    private readonly Panel _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxPanelEvents"/> class.
    /// </summary>
    /// <param name="data">The Panel.</param>
    public RxPanelEvents(Panel data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="Panel.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Panel.KeyDown"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="Panel.KeyPress"/> event as an observable KeyPressEventArgs.
    /// </summary>
    public IObservable<KeyPressEventArgs> KeyPress =>
        Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="Panel.KeyUp"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyUp =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="Panel.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
