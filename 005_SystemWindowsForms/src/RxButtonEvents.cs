using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxButtonEvents.
/// </summary>
public class RxButtonEvents : RxButtonBaseEvents
{
    /// <summary>
    /// The sender is dropped by every conversion below, so subscribers only receive the event args;
    /// keeping this reference is how callers that need the button get it.
    /// </summary>
    private readonly Button _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxButtonEvents"/> class.
    /// </summary>
    /// <param name="data">The Button.</param>
    public RxButtonEvents(Button data)
        : base(data)
    {
        // Both this class and its bases store the same button, each in its own private field.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="Button.DoubleClick"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="Button.MouseDoubleClick"/> as a observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);
}
