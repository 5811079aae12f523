using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxSplitterPanelEvents.
/// </summary>
public class RxSplitterPanelEvents : RxPanelEvents
{
    private readonly SplitterPanel _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxSplitterPanelEvents"/> class.
    /// </summary>
    /// <param name="data">The SplitterPanel.</param>
    public RxSplitterPanelEvents(SplitterPanel data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.DockChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DockChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DockChanged += x,
            x => _data.DockChanged -= x);

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.LocationChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> LocationChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LocationChanged += x,
            x => _data.LocationChanged -= x);

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.TabIndexChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabIndexChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabIndexChanged += x,
            x => _data.TabIndexChanged -= x);

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.TabStopChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabStopChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabStopChanged += x,
            x => _data.TabStopChanged -= x);

    /// <summary>
    /// Exposes the <see cref="SplitterPanel.VisibleChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> VisibleChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.VisibleChanged += x,
            x => _data.VisibleChanged -= x);
}
