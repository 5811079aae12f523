/*
 * Exposes the events of one ToolStripDropDown as IObservable properties, so callers can subscribe
 * with Rx operators instead of event handlers. Each property getter builds a new observable
 * through Observable.FromEvent and attaches nothing by itself. Subscribing adds a fresh handler to
 * the matching event on the stored drop-down, and disposing that subscription removes the same
 * handler. The conversion lambda drops the sender and passes only the event args object on to the
 * observer, so for Closing, Opening and Validating subscribers receive the same args instance the
 * drop-down raised. The constructor also hands the drop-down to the RxToolStripEvents base, so
 * both levels observe the same object.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// RxToolStripDropDownEvents.
/// </summary>
public class RxToolStripDropDownEvents : RxToolStripEvents
{
    /// <summary>
    /// Holds the drop-down typed as ToolStripDropDown so the properties here can reach its events,
    /// which the base class receives only through its own constructor parameter. It is assigned
    /// once in the constructor and never replaced, so every observable from this instance targets
    /// that one object. The add and remove lambdas read this field only when a subscription starts
    /// or ends, not when a property is read. If the constructor were given null and the base
    /// accepted it, reading a property would still succeed, and the NullReferenceException would
    /// surface at Subscribe.
    /// </summary>
    private readonly ToolStripDropDown _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxToolStripDropDownEvents" /> class.
    /// </summary>
    /// <param name="data">The base.</param>
    public RxToolStripDropDownEvents(ToolStripDropDown data)
        : base(data) =>
            _data = data;

/// <summary>
/// Gets the background image changed observable.
/// </summary>
public IObservable<EventArgs> BackgroundImageChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.BackgroundImageChanged += x,
                        x => _data.BackgroundImageChanged -= x);

/// <summary>
/// Gets the background image layout changed observable.
/// </summary>
public IObservable<EventArgs> BackgroundImageLayoutChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.BackgroundImageLayoutChanged += x,
                        x => _data.BackgroundImageLayoutChanged -= x);

/// <summary>
/// Gets the binding context changed observable.
/// </summary>
public IObservable<EventArgs> BindingContextChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.BindingContextChanged += x,
                        x => _data.BindingContextChanged -= x);

/// <summary>
/// Gets the change UI cues observable.
/// </summary>
public IObservable<UICuesEventArgs> ChangeUICues =>
                Observable.FromEvent<UICuesEventHandler, UICuesEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.ChangeUICues += x,
                        x => _data.ChangeUICues -= x);

/// <summary>
/// Gets the closed observable.
/// </summary>
public IObservable<ToolStripDropDownClosedEventArgs> Closed =>
                Observable.FromEvent<ToolStripDropDownClosedEventHandler, ToolStripDropDownClosedEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Closed += x,
                        x => _data.Closed -= x);

/// <summary>
/// Gets the closing observable.
/// </summary>
public IObservable<ToolStripDropDownClosingEventArgs> Closing =>
                Observable.FromEvent<ToolStripDropDownClosingEventHandler, ToolStripDropDownClosingEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Closing += x,
                        x => _data.Closing -= x);

/// <summary>
/// Gets the context menu changed observable.
/// </summary>
public IObservable<EventArgs> ContextMenuChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.ContextMenuChanged += x,
                        x => _data.ContextMenuChanged -= x);

/// <summary>
/// Gets the context menu strip changed observable.
/// </summary>
public IObservable<EventArgs> ContextMenuStripChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.ContextMenuStripChanged += x,
                        x => _data.ContextMenuStripChanged -= x);

/// <summary>
/// Gets the dock changed observable.
/// </summary>
public IObservable<EventArgs> DockChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.DockChanged += x,
                        x => _data.DockChanged -= x);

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
/// Gets the font changed observable.
/// </summary>
public IObservable<EventArgs> FontChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.FontChanged += x,
                        x => _data.FontChanged -= x);

/// <summary>
/// Gets the fore color changed observable.
/// </summary>
public IObservable<EventArgs> ForeColorChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.ForeColorChanged += x,
                        x => _data.ForeColorChanged -= x);

/// <summary>
/// Gets the give feedback observable.
/// </summary>
public IObservable<GiveFeedbackEventArgs> GiveFeedback =>
                Observable.FromEvent<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.GiveFeedback += x,
                        x => _data.GiveFeedback -= x);

/// <summary>
/// Gets the help requested observable.
/// </summary>
public IObservable<HelpEventArgs> HelpRequested =>
                Observable.FromEvent<HelpEventHandler, HelpEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.HelpRequested += x,
                        x => _data.HelpRequested -= x);

/// <summary>
/// Gets the ime mode changed observable.
/// </summary>
public IObservable<EventArgs> ImeModeChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.ImeModeChanged += x,
                        x => _data.ImeModeChanged -= x);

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
/// Gets the opened observable.
/// </summary>
public IObservable<EventArgs> Opened =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Opened += x,
                        x => _data.Opened -= x);

/// <summary>
/// Gets the opening observable.
/// </summary>
public IObservable<global::System.ComponentModel.CancelEventArgs> Opening =>
                Observable.FromEvent<global::System.ComponentModel.CancelEventHandler, global::System.ComponentModel.CancelEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Opening += x,
                        x => _data.Opening -= x);

/// <summary>
/// Gets the region changed observable.
/// </summary>
public IObservable<EventArgs> RegionChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.RegionChanged += x,
                        x => _data.RegionChanged -= x);

/// <summary>
/// Gets the scroll observable.
/// </summary>
public IObservable<ScrollEventArgs> Scroll =>
                Observable.FromEvent<ScrollEventHandler, ScrollEventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.Scroll += x,
                        x => _data.Scroll -= x);

/// <summary>
/// Gets the style changed observable.
/// </summary>
public IObservable<EventArgs> StyleChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.StyleChanged += x,
                        x => _data.StyleChanged -= x);

/// <summary>
/// Gets the tab index changed observable.
/// </summary>
public IObservable<EventArgs> TabIndexChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.TabIndexChanged += x,
                        x => _data.TabIndexChanged -= x);

/// <summary>
/// Gets the tab stop changed observable.
/// </summary>
public IObservable<EventArgs> TabStopChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.TabStopChanged += x,
                        x => _data.TabStopChanged -= x);

/// <summary>
/// Gets the text changed observable.
/// </summary>
public IObservable<EventArgs> TextChanged =>
                Observable.FromEvent<EventHandler, EventArgs>(
                        eventHandler => new(
                                (sender, e) => eventHandler(e)),
                        x => _data.TextChanged += x,
                        x => _data.TextChanged -= x);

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
