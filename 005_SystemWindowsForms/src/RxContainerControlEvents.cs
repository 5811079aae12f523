using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxContainerControlEvents.
/// </summary>
public class RxContainerControlEvents : RxScrollableControlEvents
{
    private readonly ContainerControl _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxContainerControlEvents"/> class.
    /// </summary>
    /// <param name="data">The ContainerControl.</param>
    public RxContainerControlEvents(ContainerControl data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="ContainerControl.AutoValidateChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoValidateChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoValidateChanged += x,
            x => _data.AutoValidateChanged -= x);
}
