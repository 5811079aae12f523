using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxStatusBarEvents.
/// </summary>
public class RxStatusBarEvents : RxControlEvents
{
    private readonly StatusBar _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxStatusBarEvents"/> class.
    /// </summary>
    /// <param name="data">The StatusBar.</param>
    public RxStatusBarEvents(StatusBar data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="StatusBar.BackColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackColorChanged += x,
            x => _data.BackColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.DrawItem"/> event as an observable StatusBarDrawItemEventArgs.
    /// </summary>
    public IObservable<StatusBarDrawItemEventArgs> DrawItem =>
        Observable.FromEvent<StatusBarDrawItemEventHandler, StatusBarDrawItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DrawItem += x,
            x => _data.DrawItem -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="StatusBar.PanelClick"/> event as an observable StatusBarPanelClickEventArgs.
    /// </summary>
    public IObservable<StatusBarPanelClickEventArgs> PanelClick =>
        Observable.FromEvent<StatusBarPanelClickEventHandler, StatusBarPanelClickEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PanelClick += x,
            x => _data.PanelClick -= x);
}
