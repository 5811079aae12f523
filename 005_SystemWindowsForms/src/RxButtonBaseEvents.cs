using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxButtonBaseEvents.
/// </summary>
public class RxButtonBaseEvents : RxControlEvents
{
    /// <summary>
    /// Only two ButtonBase events are exposed here; anything else on the button comes from the
    /// control-level base class.
    /// </summary>
    private readonly ButtonBase _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxButtonBaseEvents"/> class.
    /// </summary>
    /// <param name="data">The ButtonBase.</param>
    public RxButtonBaseEvents(ButtonBase data)
        : base(data)
    {
        // The field is readonly, so the wrapper is bound to one button for its lifetime; to watch
        // another button, build another wrapper.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="ButtonBase.AutoSizeChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ButtonBase.ImeModeChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);
}
