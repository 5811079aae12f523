/*
 * Adds RadioButton-specific event streams to the button-base wrapper. Each one is an
 * Observable.FromEvent that attaches its handler to the stored button on subscribe, detaches it on
 * dispose and forwards only the event args.
 */
#nullable disable

using System.Reactive.Linq;

namespace System.Windows.Forms;
public class RxRadioButtonEvents : RxButtonBaseEvents
{
    private readonly RadioButton _data;

    public RxRadioButtonEvents(RadioButton data) : base(data) => _data = data;

    public IObservable<EventArgs> AppearanceChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.AppearanceChanged += x, x => _data.AppearanceChanged -= x);

    /// <summary>
    /// CheckedChanged carries plain EventArgs, so a subscriber reads the new state from the
    /// button's Checked property.
    /// </summary>
    public IObservable<EventArgs> CheckedChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.CheckedChanged += x, x => _data.CheckedChanged -= x);

    public IObservable<EventArgs> DoubleClick => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.DoubleClick += x, x => _data.DoubleClick -= x);

    public IObservable<MouseEventArgs> MouseDoubleClick => Observable.FromEvent<MouseEventHandler, MouseEventArgs>(eventHandler => (sender, e) => eventHandler(e), x => _data.MouseDoubleClick += x, x => _data.MouseDoubleClick -= x);
}
