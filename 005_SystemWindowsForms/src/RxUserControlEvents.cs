using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxUserControlEvents.
/// </summary>
public class RxUserControlEvents : RxContainerControlEvents
{
    private readonly UserControl _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxUserControlEvents"/> class.
    /// </summary>
    /// <param name="data">The UserControl.</param>
    public RxUserControlEvents(UserControl data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="UserControl.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="UserControl.AutoValidateChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoValidateChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoValidateChanged += x,
            x => _data.AutoValidateChanged -= x);

    /// <summary>
    /// Exposes the <see cref="UserControl.Load"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Load =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Load += x,
            x => _data.Load -= x);

    /// <summary>
    /// Exposes the <see cref="UserControl.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
