using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxContextMenuEvents.
/// </summary>
public class RxContextMenuEvents : System.ComponentModel.RxComponentEvents
{
    private readonly ContextMenu _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxContextMenuEvents"/> class.
    /// </summary>
    /// <param name="data">The ContextMenu.</param>
    public RxContextMenuEvents(ContextMenu data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="ContextMenu.Collapse"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Collapse =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Collapse += x,
            x => _data.Collapse -= x);

    /// <summary>
    /// Exposes the <see cref="ContextMenu.Popup"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Popup =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Popup += x,
            x => _data.Popup -= x);
}
