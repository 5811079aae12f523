using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxVScrollBarEvents.
/// </summary>
public class RxVScrollBarEvents : RxScrollBarEvents
{
    private readonly VScrollBar _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxVScrollBarEvents"/> class.
    /// </summary>
    /// <param name="data">The VScrollBar.</param>
    public RxVScrollBarEvents(VScrollBar data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="VScrollBar.RightToLeftChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftChanged += x,
            x => _data.RightToLeftChanged -= x);
}
