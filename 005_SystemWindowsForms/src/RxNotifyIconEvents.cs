using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxNotifyIconEvents.
/// </summary>
public class RxNotifyIconEvents : System.ComponentModel.RxComponentEvents
{
    private readonly NotifyIcon _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxNotifyIconEvents"/> class.
    /// </summary>
    /// <param name="data">The NotifyIcon.</param>
    public RxNotifyIconEvents(NotifyIcon data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.BalloonTipClicked"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BalloonTipClicked =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BalloonTipClicked += x,
            x => _data.BalloonTipClicked -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.BalloonTipClosed"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BalloonTipClosed =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BalloonTipClosed += x,
            x => _data.BalloonTipClosed -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.BalloonTipShown"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BalloonTipShown =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BalloonTipShown += x,
            x => _data.BalloonTipShown -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.MouseClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.MouseDoubleClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.MouseDown"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDown =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDown += x,
            x => _data.MouseDown -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.MouseMove"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseMove =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);

    /// <summary>
    /// Exposes the <see cref="NotifyIcon.MouseUp"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseUp =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseUp += x,
            x => _data.MouseUp -= x);
}
