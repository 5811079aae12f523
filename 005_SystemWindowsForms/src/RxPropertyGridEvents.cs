/*
 * Turns the events of a PropertyGrid into IObservable streams, on top of the container-control
 * wrapper it extends. Each property wraps one event with Observable.FromEvent: a conversion lambda
 * adapts the Rx callback to the event's delegate type and discards the sender, and the add and
 * remove lambdas attach to and detach from the stored grid when a subscription starts and when it
 * is disposed. Grid-specific streams for property value, tab, sort and selection changes sit
 * alongside the input, layout and appearance streams, and all are built the same way.
 */
#nullable disable

using System.Reactive.Linq;

namespace System.Windows.Forms;
public class RxPropertyGridEvents : RxContainerControlEvents
{
    /// <summary>
    /// Holds the grid with its own type so events declared on PropertyGrid resolve without a cast;
    /// the base class receives the same instance.
    /// </summary>
    private readonly PropertyGrid _data;

    public RxPropertyGridEvents(PropertyGrid data) : base(data) => _data = data;

    /// <summary>
    /// The getter returns a fresh observable on each access. Reading the property twice and
    /// subscribing to each result attaches two separate handlers, and each one must be disposed on
    /// its own to detach it.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.BackgroundImageChanged += x, x => _data.BackgroundImageChanged -= x);

    public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.BackgroundImageLayoutChanged += x, x => _data.BackgroundImageLayoutChanged -= x);

    public IObservable<EventArgs> ForeColorChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.ForeColorChanged += x, x => _data.ForeColorChanged -= x);

    public IObservable<KeyEventArgs> KeyDown => Observable.FromEvent<KeyEventHandler, KeyEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyDown += x, x => _data.KeyDown -= x);

    public IObservable<KeyPressEventArgs> KeyPress => Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyPress += x, x => _data.KeyPress -= x);

    public IObservable<KeyEventArgs> KeyUp => Observable.FromEvent<KeyEventHandler, KeyEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.KeyUp += x, x => _data.KeyUp -= x);

    /// <summary>
    /// MouseEventArgs is forwarded as raised, with its coordinates relative to the grid rather than
    /// the screen.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDown => Observable.FromEvent<MouseEventHandler, MouseEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseDown += x, x => _data.MouseDown -= x);

    public IObservable<EventArgs> MouseEnter => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseEnter += x, x => _data.MouseEnter -= x);

    public IObservable<EventArgs> MouseLeave => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseLeave += x, x => _data.MouseLeave -= x);

    public IObservable<MouseEventArgs> MouseMove => Observable.FromEvent<MouseEventHandler, MouseEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseMove += x, x => _data.MouseMove -= x);

    public IObservable<MouseEventArgs> MouseUp => Observable.FromEvent<MouseEventHandler, MouseEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseUp += x, x => _data.MouseUp -= x);

    public IObservable<EventArgs> PaddingChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.PaddingChanged += x, x => _data.PaddingChanged -= x);

    public IObservable<EventArgs> PropertySortChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.PropertySortChanged += x, x => _data.PropertySortChanged -= x);

    /// <summary>
    /// The conversion lambda names its sender parameter s, but like the others it discards it and
    /// forwards only the args.
    /// </summary>
    public IObservable<PropertyTabChangedEventArgs> PropertyTabChanged => Observable.FromEvent<PropertyTabChangedEventHandler, PropertyTabChangedEventArgs>(eventHandler => (s, e) => eventHandler(e), x => _data.PropertyTabChanged += x, x => _data.PropertyTabChanged -= x);

    /// <summary>
    /// Subscribers get PropertyValueChangedEventArgs, which holds the changed grid item and the old
    /// value. The new value is read from that item.
    /// </summary>
    public IObservable<PropertyValueChangedEventArgs> PropertyValueChanged => Observable.FromEvent<PropertyValueChangedEventHandler, PropertyValueChangedEventArgs>(eventHandler => (s, e) => eventHandler(e), x => _data.PropertyValueChanged += x, x => _data.PropertyValueChanged -= x);

    /// <summary>
    /// The forwarded args hold both the old and the new selection, so a subscriber does not need to
    /// track the previous item itself.
    /// </summary>
    public IObservable<SelectedGridItemChangedEventArgs> SelectedGridItemChanged => Observable.FromEvent<SelectedGridItemChangedEventHandler, SelectedGridItemChangedEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.SelectedGridItemChanged += x, x => _data.SelectedGridItemChanged -= x);

    public IObservable<EventArgs> SelectedObjectsChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.SelectedObjectsChanged += x, x => _data.SelectedObjectsChanged -= x);

    public IObservable<EventArgs> TextChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.TextChanged += x, x => _data.TextChanged -= x);
}
