using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxComboBoxEvents.
/// </summary>
public class RxComboBoxEvents : RxListControlEvents
{
    private readonly ComboBox _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxComboBoxEvents"/> class.
    /// </summary>
    /// <param name="data">The ComboBox.</param>
    public RxComboBoxEvents(ComboBox data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="ComboBox.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.DrawItem"/> event as an observable DrawItemEventArgs.
    /// </summary>
    public IObservable<DrawItemEventArgs> DrawItem =>
        Observable.FromEvent<DrawItemEventHandler, DrawItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DrawItem += x,
            x => _data.DrawItem -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.DropDown"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DropDown =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DropDown += x,
            x => _data.DropDown -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.DropDownClosed"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DropDownClosed =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DropDownClosed += x,
            x => _data.DropDownClosed -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.DropDownStyleChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DropDownStyleChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DropDownStyleChanged += x,
            x => _data.DropDownStyleChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.MeasureItem"/> event as an observable MeasureItemEventArgs.
    /// </summary>
    public IObservable<MeasureItemEventArgs> MeasureItem =>
        Observable.FromEvent<MeasureItemEventHandler, MeasureItemEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MeasureItem += x,
            x => _data.MeasureItem -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.SelectedIndexChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> SelectedIndexChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SelectedIndexChanged += x,
            x => _data.SelectedIndexChanged -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.SelectionChangeCommitted"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> SelectionChangeCommitted =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SelectionChangeCommitted += x,
            x => _data.SelectionChangeCommitted -= x);

    /// <summary>
    /// Exposes the <see cref="ComboBox.TextUpdate"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextUpdate =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextUpdate += x,
            x => _data.TextUpdate -= x);
}
