using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxNumericUpDownEvents.
/// </summary>
public class RxNumericUpDownEvents : RxUpDownBaseEvents
{
    private readonly NumericUpDown _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxNumericUpDownEvents"/> class.
    /// </summary>
    /// <param name="data">The NumericUpDown.</param>
    public RxNumericUpDownEvents(NumericUpDown data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="NumericUpDown.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="NumericUpDown.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="NumericUpDown.ValueChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ValueChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ValueChanged += x,
            x => _data.ValueChanged -= x);
}
