using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// RxToolStripControlHostEvents.
/// </summary>
public class RxToolStripControlHostEvents : RxToolStripItemEvents
{
    private readonly ToolStripControlHost _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxToolStripControlHostEvents" /> class.
    /// </summary>
    /// <param name="data">The base.</param>
    public RxToolStripControlHostEvents(ToolStripControlHost data)
        : base(data) =>
            _data = data;

/// <summary>
/// Gets the display style changed observable.
/// </summary>
public IObservable<EventArgs> DisplayStyleChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DisplayStyleChanged += x,
                        x => _data.DisplayStyleChanged -= x);

/// <summary>
/// Gets the enter observable.
/// </summary>
public IObservable<EventArgs> Enter =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Enter += x,
                        x => _data.Enter -= x);

/// <summary>
/// Gets the got focus observable.
/// </summary>
public IObservable<EventArgs> GotFocus =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.GotFocus += x,
                        x => _data.GotFocus -= x);

/// <summary>
/// Gets the key down observable.
/// </summary>
public IObservable<KeyEventArgs> KeyDown =>
                Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.KeyDown += x,
                        x => _data.KeyDown -= x);

/// <summary>
/// Gets the key press observable.
/// </summary>
public IObservable<KeyPressEventArgs> KeyPress =>
                Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.KeyPress += x,
                        x => _data.KeyPress -= x);

/// <summary>
/// Gets the key up observable.
/// </summary>
public IObservable<KeyEventArgs> KeyUp =>
                Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.KeyUp += x,
                        x => _data.KeyUp -= x);

/// <summary>
/// Gets the leave observable.
/// </summary>
public IObservable<EventArgs> Leave =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Leave += x,
                        x => _data.Leave -= x);

/// <summary>
/// Gets the lost focus observable.
/// </summary>
public IObservable<EventArgs> LostFocus =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.LostFocus += x,
                        x => _data.LostFocus -= x);

/// <summary>
/// Gets the validated observable.
/// </summary>
public IObservable<EventArgs> Validated =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Validated += x,
                        x => _data.Validated -= x);

/// <summary>
/// Gets the validating observable.
/// </summary>
public IObservable<global::System.ComponentModel.CancelEventArgs> Validating =>
                Observable.FromEvent<global::System.ComponentModel.CancelEventHandler, global::System.ComponentModel.CancelEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Validating += x,
                        x => _data.Validating -= x);
}
