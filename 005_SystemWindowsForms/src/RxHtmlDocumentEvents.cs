using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxHtmlDocumentEvents.
/// </summary>
public class RxHtmlDocumentEvents
{
    private readonly HtmlDocument _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxHtmlDocumentEvents"/> class.
    /// </summary>
    /// <param name="data">The HtmlDocument.</param>
    public RxHtmlDocumentEvents(HtmlDocument data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.Click"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Click =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.ContextMenuShowing"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> ContextMenuShowing =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ContextMenuShowing += x,
            x => _data.ContextMenuShowing -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.Focusing"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Focusing =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Focusing += x,
            x => _data.Focusing -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.LosingFocus"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> LosingFocus =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LosingFocus += x,
            x => _data.LosingFocus -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.MouseDown"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseDown =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDown += x,
            x => _data.MouseDown -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.MouseLeave"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseLeave =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseLeave += x,
            x => _data.MouseLeave -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.MouseMove"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseMove =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.MouseOver"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseOver =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseOver += x,
            x => _data.MouseOver -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.MouseUp"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> MouseUp =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseUp += x,
            x => _data.MouseUp -= x);

    /// <summary>
    /// Exposes the <see cref="HtmlDocument.Stop"/> event as an observable HtmlElementEventArgs.
    /// </summary>
    public IObservable<HtmlElementEventArgs> Stop =>
        Observable.FromEvent<HtmlElementEventHandler, HtmlElementEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Stop += x,
            x => _data.Stop -= x);
}
