using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxMenuStripEvents.
/// </summary>
public class RxMenuStripEvents : RxToolStripEvents
{
    private readonly MenuStrip _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxMenuStripEvents"/> class.
    /// </summary>
    /// <param name="data">The MenuStrip.</param>
    public RxMenuStripEvents(MenuStrip data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="MenuStrip.MenuActivate"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MenuActivate =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MenuActivate += x,
            x => _data.MenuActivate -= x);

    /// <summary>
    /// Exposes the <see cref="MenuStrip.MenuDeactivate"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MenuDeactivate =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MenuDeactivate += x,
            x => _data.MenuDeactivate -= x);
}
