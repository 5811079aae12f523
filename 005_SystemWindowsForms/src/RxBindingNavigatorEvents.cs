using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxBindingNavigatorEvents.
/// </summary>
public class RxBindingNavigatorEvents : RxToolStripEvents
{
    /// <summary>
    /// Kept as the derived type because the base class only holds the ToolStrip view and cannot
    /// reach RefreshItems.
    /// </summary>
    private readonly BindingNavigator _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxBindingNavigatorEvents"/> class.
    /// </summary>
    /// <param name="data">The BindingNavigator.</param>
    public RxBindingNavigatorEvents(BindingNavigator data)
        : base(data)
    {
        // The base constructor has already run with the same instance, so inherited and local
        // observables always watch the same navigator.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="BindingNavigator.RefreshItems"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RefreshItems =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RefreshItems += x,
            x => _data.RefreshItems -= x);
}
