using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxSplitterEvents.
/// </summary>
public class RxSplitterEvents : RxControlEvents
{
    private readonly Splitter _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxSplitterEvents"/> class.
    /// </summary>
    /// <param name="data">The Splitter.</param>
    public RxSplitterEvents(Splitter data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="Splitter.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.Enter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Enter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Enter += x,
            x => _data.Enter -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.FontChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> FontChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.KeyDown"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.KeyPress"/> event as an observable KeyPressEventArgs.
    /// </summary>
    public IObservable<KeyPressEventArgs> KeyPress =>
        Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.KeyUp"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyUp =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.Leave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Leave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Leave += x,
            x => _data.Leave -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.SplitterMoved"/> event as an observable SplitterEventArgs.
    /// </summary>
    public IObservable<SplitterEventArgs> SplitterMoved =>
        Observable.FromEvent<SplitterEventHandler, SplitterEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SplitterMoved += x,
            x => _data.SplitterMoved -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.SplitterMoving"/> event as an observable SplitterEventArgs.
    /// </summary>
    public IObservable<SplitterEventArgs> SplitterMoving =>
        Observable.FromEvent<SplitterEventHandler, SplitterEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SplitterMoving += x,
            x => _data.SplitterMoving -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.TabStopChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabStopChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabStopChanged += x,
            x => _data.TabStopChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Splitter.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
