/*
 * Exposes ProgressBar events as IObservable streams, each built with Observable.FromEvent from
 * three lambdas: one adapts the Rx observer callback to the control's delegate type, one attaches
 * it and one detaches it. Subscribing attaches a handler to the wrapped control, and disposing the
 * subscription detaches it, so a subscription that is never disposed leaves its handler on the
 * control. Only the event args flow through; the sender is dropped, so a subscriber that needs the
 * control should use the one passed to the constructor. Events raised before a subscription are
 * not replayed.
 */
#nullable disable

using System.Reactive.Linq;

namespace System.Windows.Forms;
public class RxProgressBarEvents : RxControlEvents
{
    /// <summary>
    /// Holds the control with its own type so events declared on ProgressBar can be attached
    /// without a cast.
    /// </summary>
    private readonly ProgressBar _data;

    /// <summary>
    /// The same control instance goes to the base wrapper and into this field.
    /// </summary>
    public RxProgressBarEvents(ProgressBar data) : base(data) => _data = data;

    /// <summary>
    /// Each getter builds a new observable on every access, and nothing is attached to the control
    /// until Subscribe is called. The conversion lambda wraps the observer callback in an
    /// EventHandler that ignores sender and forwards e.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.BackgroundImageChanged += x, x => _data.BackgroundImageChanged -= x);

    public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.BackgroundImageLayoutChanged += x, x => _data.BackgroundImageLayoutChanged -= x);

    public IObservable<EventArgs> CausesValidationChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.CausesValidationChanged += x, x => _data.CausesValidationChanged -= x);

    public IObservable<EventArgs> DoubleClick => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.DoubleClick += x, x => _data.DoubleClick -= x);

    public IObservable<EventArgs> Enter => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.Enter += x, x => _data.Enter -= x);

    public IObservable<EventArgs> FontChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.FontChanged += x, x => _data.FontChanged -= x);

    public IObservable<EventArgs> ImeModeChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.ImeModeChanged += x, x => _data.ImeModeChanged -= x);

    /// <summary>
    /// The KeyEventArgs instance is passed through unchanged, so a subscriber sees the same object
    /// the control raised.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown => Observable.FromEvent<KeyEventHandler, KeyEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyDown += x, x => _data.KeyDown -= x);

    public IObservable<KeyPressEventArgs> KeyPress => Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyPress += x, x => _data.KeyPress -= x);

    public IObservable<KeyEventArgs> KeyUp => Observable.FromEvent<KeyEventHandler, KeyEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyUp += x, x => _data.KeyUp -= x);

    public IObservable<EventArgs> Leave => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.Leave += x, x => _data.Leave -= x);

    public IObservable<MouseEventArgs> MouseDoubleClick => Observable.FromEvent<MouseEventHandler, MouseEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseDoubleClick += x, x => _data.MouseDoubleClick -= x);

    public IObservable<EventArgs> PaddingChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.PaddingChanged += x, x => _data.PaddingChanged -= x);

    /// <summary>
    /// The Graphics in PaintEventArgs is valid only while the paint event runs, so it should be
    /// used inside the callback and not kept for later.
    /// </summary>
    public IObservable<PaintEventArgs> Paint => Observable.FromEvent<PaintEventHandler, PaintEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.Paint += x, x => _data.Paint -= x);

    public IObservable<EventArgs> RightToLeftLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.RightToLeftLayoutChanged += x, x => _data.RightToLeftLayoutChanged -= x);

    public IObservable<EventArgs> TabStopChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.TabStopChanged += x, x => _data.TabStopChanged -= x);

    public IObservable<EventArgs> TextChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.TextChanged += x, x => _data.TextChanged -= x);
}
