using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxUpDownBaseEvents.
/// </summary>
public class RxUpDownBaseEvents : RxContainerControlEvents
{
    private readonly UpDownBase _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxUpDownBaseEvents"/> class.
    /// </summary>
    /// <param name="data">The UpDownBase.</param>
    public RxUpDownBaseEvents(UpDownBase data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="UpDownBase.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.MouseEnter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseEnter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseEnter += x,
            x => _data.MouseEnter -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.MouseHover"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseHover =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseHover += x,
            x => _data.MouseHover -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.MouseLeave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseLeave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseLeave += x,
            x => _data.MouseLeave -= x);

    /// <summary>
    /// Exposes the <see cref="UpDownBase.MouseMove"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseMove =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);
}
