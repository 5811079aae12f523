using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxMonthCalendarEvents.
/// </summary>
public class RxMonthCalendarEvents : RxControlEvents
{
    private readonly MonthCalendar _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxMonthCalendarEvents"/> class.
    /// </summary>
    /// <param name="data">The MonthCalendar.</param>
    public RxMonthCalendarEvents(MonthCalendar data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.DateChanged"/> event as an observable DateRangeEventArgs.
    /// </summary>
    public IObservable<DateRangeEventArgs> DateChanged =>
        Observable.FromEvent<DateRangeEventHandler, DateRangeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DateChanged += x,
            x => _data.DateChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.DateSelected"/> event as an observable DateRangeEventArgs.
    /// </summary>
    public IObservable<DateRangeEventArgs> DateSelected =>
        Observable.FromEvent<DateRangeEventHandler, DateRangeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DateSelected += x,
            x => _data.DateSelected -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.MouseClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.MouseDoubleClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.RightToLeftLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftLayoutChanged += x,
            x => _data.RightToLeftLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="MonthCalendar.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
