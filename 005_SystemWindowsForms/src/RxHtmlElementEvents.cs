using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxHtmlElementEvents.
/// </summary>
public class RxHtmlElementEvents
{
    private readonly HtmlElement _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxHtmlElementEvents"/> class.
    /// </summary>
    /// <param name="data">The HtmlElement.</param>
    public RxHtmlElementEvents(HtmlElement data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="HtmlElement.Click"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Click =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.DoubleClick"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> DoubleClick =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.Drag"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Drag =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Drag += x,
            x => _data.Drag -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.DragEnd"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> DragEnd =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragEnd += x,
            x => _data.DragEnd -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.DragLeave"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> DragLeave =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragLeave += x,
            x => _data.DragLeave -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.DragOver"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> DragOver =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragOver += x,
            x => _data.DragOver -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.Focusing"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Focusing =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Focusing += x,
            x => _data.Focusing -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.GotFocus"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> GotFocus =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.GotFocus += x,
            x => _data.GotFocus -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.KeyDown"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> KeyDown =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.KeyPress"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> KeyPress =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.KeyUp"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> KeyUp =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.LosingFocus"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> LosingFocus =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LosingFocus += x,
            x => _data.LosingFocus -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.LostFocus"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> LostFocus =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LostFocus += x,
            x => _data.LostFocus -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseDown"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseDown =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDown += x,
            x => _data.MouseDown -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseEnter"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseEnter =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseEnter += x,
            x => _data.MouseEnter -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseLeave"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseLeave =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseLeave += x,
            x => _data.MouseLeave -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseMove"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseMove =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseOver"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseOver =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseOver += x,
            x => _data.MouseOver -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlElement.MouseUp"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseUp =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseUp += x,
            x => _data.MouseUp -= x);
}
