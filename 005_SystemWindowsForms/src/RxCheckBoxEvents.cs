using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxCheckBoxEvents.
/// </summary>
public class RxCheckBoxEvents : RxButtonBaseEvents
{
    /// <summary>
    /// CheckedChanged and CheckStateChanged are separate streams; a subscriber that wants every
    /// change of a three-state box should use CheckStateChanged, since Checked stays true for both
    /// the checked and indeterminate states.
    /// </summary>
    private readonly CheckBox _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxCheckBoxEvents"/> class.
    /// </summary>
    /// <param name="data">The CheckBox.</param>
    public RxCheckBoxEvents(CheckBox data)
        : base(data)
    {
        // Set after the ButtonBase base runs with the same check box, so inherited and local
        // streams share one source.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="CheckBox.AppearanceChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AppearanceChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AppearanceChanged += x,
            x => _data.AppearanceChanged -= x);

    /// <summary>
    /// Exposes the <see cref="CheckBox.CheckedChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CheckedChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CheckedChanged += x,
            x => _data.CheckedChanged -= x);

    /// <summary>
    /// Exposes the <see cref="CheckBox.CheckStateChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CheckStateChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CheckStateChanged += x,
            x => _data.CheckStateChanged -= x);

    /// <summary>
    /// Exposes the <see cref="CheckBox.DoubleClick"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="CheckBox.MouseDoubleClick"/> as a observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);
}
