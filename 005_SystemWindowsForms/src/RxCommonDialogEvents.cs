using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxCommonDialogEvents.
/// </summary>
public class RxCommonDialogEvents : System.ComponentModel.RxComponentEvents
{
    private readonly CommonDialog _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxCommonDialogEvents"/> class.
    /// </summary>
    /// <param name="data">The CommonDialog.</param>
    public RxCommonDialogEvents(CommonDialog data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="CommonDialog.HelpRequest"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> HelpRequest =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.HelpRequest += x,
            x => _data.HelpRequest -= x);
}
