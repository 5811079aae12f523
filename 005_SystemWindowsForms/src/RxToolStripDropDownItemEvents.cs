using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// RxToolStripDropDownItemEvents.
/// </summary>
public class RxToolStripDropDownItemEvents : RxToolStripItemEvents
{
    /// <summary>
    /// Stores the dropdown item typed as ToolStripDropDownItem so its DropDownOpening,
    /// DropDownOpened, DropDownClosed and DropDownItemClicked events are reachable; the base
    /// receives the same instance and exposes the general item events. Each getter produces a new
    /// lazy observable, attaching a handler per subscription and removing it on disposal. The
    /// sender is dropped, so DropDownItemClicked subscribers identify the chosen entry through
    /// ClickedItem in the arguments rather than by sender. DropDownOpening carries plain EventArgs
    /// with no cancel flag, so unlike the dropdown's own Opening stream it cannot stop the menu
    /// from appearing. No stream ever completes on its own.
    /// </summary>
    private readonly ToolStripDropDownItem _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxToolStripDropDownItemEvents" /> class.
    /// </summary>
    /// <param name="data">The base.</param>
    public RxToolStripDropDownItemEvents(ToolStripDropDownItem data)
        : base(data) =>
            _data = data;

/// <summary>
/// Gets the drop down closed observable.
/// </summary>
public IObservable<EventArgs> DropDownClosed =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DropDownClosed += x,
                        x => _data.DropDownClosed -= x);

/// <summary>
/// Gets the drop down item clicked observable.
/// </summary>
public IObservable<ToolStripItemClickedEventArgs> DropDownItemClicked =>
                Observable.FromEvent<ToolStripItemClickedEventHandler, ToolStripItemClickedEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DropDownItemClicked += x,
                        x => _data.DropDownItemClicked -= x);

/// <summary>
/// Gets the drop down opened observable.
/// </summary>
public IObservable<EventArgs> DropDownOpened =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DropDownOpened += x,
                        x => _data.DropDownOpened -= x);

/// <summary>
/// Gets the drop down opening observable.
/// </summary>
public IObservable<EventArgs> DropDownOpening =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DropDownOpening += x,
                        x => _data.DropDownOpening -= x);
}
