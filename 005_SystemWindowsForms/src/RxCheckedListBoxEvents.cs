using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxCheckedListBoxEvents.
/// </summary>
public class RxCheckedListBoxEvents : RxListBoxEvents
{
    /// <summary>
    /// Declared here even though the ListBox base holds the same object, because its private field
    /// is not visible in this class and ItemCheck exists only on CheckedListBox.
    /// </summary>
    private readonly CheckedListBox _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxCheckedListBoxEvents"/> class.
    /// </summary>
    /// <param name="data">The CheckedListBox.</param>
    public RxCheckedListBoxEvents(CheckedListBox data)
        : base(data)
    {
        // Subscriptions are never shared between readers of a property; each read and subscribe
        // adds one more handler until its subscription is disposed.
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.Click"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.DataSourceChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DataSourceChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DataSourceChanged += x,
            x => _data.DataSourceChanged -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.DisplayMemberChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DisplayMemberChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DisplayMemberChanged += x,
            x => _data.DisplayMemberChanged -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.DrawItem"/> as a observable DrawItemEventArgs.
    /// </summary>
    public IObservable<DrawItemEventArgs> DrawItem =>
        Observable.FromEvent<DrawItemEventHandler, DrawItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DrawItem += x,
            x => _data.DrawItem -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.ItemCheck"/> as a observable ItemCheckEventArgs.
    /// </summary>
    public IObservable<ItemCheckEventArgs> ItemCheck =>
        Observable.FromEvent<ItemCheckEventHandler, ItemCheckEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ItemCheck += x,
            x => _data.ItemCheck -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.MeasureItem"/> as a observable MeasureItemEventArgs.
    /// </summary>
    public IObservable<MeasureItemEventArgs> MeasureItem =>
        Observable.FromEvent<MeasureItemEventHandler, MeasureItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MeasureItem += x,
            x => _data.MeasureItem -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.MouseClick"/> as a observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="CheckedListBox.ValueMemberChanged"/> as a observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ValueMemberChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ValueMemberChanged += x,
            x => _data.ValueMemberChanged -= x);
}
