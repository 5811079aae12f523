using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxStatusStripEvents.
/// </summary>
public class RxStatusStripEvents : RxToolStripEvents
{
    private readonly StatusStrip _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxStatusStripEvents"/> class.
    /// </summary>
    /// <param name="data">The StatusStrip.</param>
    public RxStatusStripEvents(StatusStrip data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="StatusStrip.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);
}
