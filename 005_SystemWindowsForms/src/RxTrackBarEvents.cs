using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxTrackBarEvents.
/// </summary>
public class RxTrackBarEvents : RxControlEvents
{
    private readonly TrackBar _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxTrackBarEvents"/> class.
    /// </summary>
    /// <param name="data">The TrackBar.</param>
    public RxTrackBarEvents(TrackBar data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="TrackBar.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.FontChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> FontChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.MouseClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.MouseDoubleClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.RightToLeftLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftLayoutChanged += x,
            x => _data.RightToLeftLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.Scroll"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Scroll =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Scroll += x,
            x => _data.Scroll -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TrackBar.ValueChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ValueChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ValueChanged += x,
            x => _data.ValueChanged -= x);
}
