using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxWebBrowserBaseEvents.
/// </summary>
public class RxWebBrowserBaseEvents : RxControlEvents
{
    private readonly WebBrowserBase _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxWebBrowserBaseEvents"/> class.
    /// </summary>
    /// <param name="data">The WebBrowserBase.</param>
    public RxWebBrowserBaseEvents(WebBrowserBase data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.BackColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackColorChanged += x,
            x => _data.BackColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.BindingContextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BindingContextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BindingContextChanged += x,
            x => _data.BindingContextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.ChangeUICues"/> event as an observable UICuesEventArgs.
    /// </summary>
    public IObservable<UICuesEventArgs> ChangeUICues =>
        Observable.FromEvent<UICuesEventHandler, UICuesEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ChangeUICues += x,
            x => _data.ChangeUICues -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.CursorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CursorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CursorChanged += x,
            x => _data.CursorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.DragDrop"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragDrop =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragDrop += x,
            x => _data.DragDrop -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.DragEnter"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragEnter =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragEnter += x,
            x => _data.DragEnter -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.DragLeave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DragLeave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragLeave += x,
            x => _data.DragLeave -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.DragOver"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragOver =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragOver += x,
            x => _data.DragOver -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.EnabledChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> EnabledChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.EnabledChanged += x,
            x => _data.EnabledChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.Enter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Enter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Enter += x,
            x => _data.Enter -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.FontChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> FontChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.GiveFeedback"/> event as an observable GiveFeedbackEventArgs.
    /// </summary>
    public IObservable<GiveFeedbackEventArgs> GiveFeedback =>
        Observable.FromEvent<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.GiveFeedback += x,
            x => _data.GiveFeedback -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.HelpRequested"/> event as an observable HelpEventArgs.
    /// </summary>
    public IObservable<HelpEventArgs> HelpRequested =>
        Observable.FromEvent<HelpEventHandler, HelpEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.HelpRequested += x,
            x => _data.HelpRequested -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.KeyDown"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.KeyPress"/> event as an observable KeyPressEventArgs.
    /// </summary>
    public IObservable<KeyPressEventArgs> KeyPress =>
        Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.KeyUp"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyUp =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.Layout"/> event as an observable LayoutEventArgs.
    /// </summary>
    public IObservable<LayoutEventArgs> Layout =>
        Observable.FromEvent<LayoutEventHandler, LayoutEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Layout += x,
            x => _data.Layout -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.Leave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Leave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Leave += x,
            x => _data.Leave -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseCaptureChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseCaptureChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseCaptureChanged += x,
            x => _data.MouseCaptureChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseDoubleClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseDown"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDown =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDown += x,
            x => _data.MouseDown -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseEnter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseEnter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseEnter += x,
            x => _data.MouseEnter -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseHover"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseHover =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseHover += x,
            x => _data.MouseHover -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseLeave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseLeave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseLeave += x,
            x => _data.MouseLeave -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseMove"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseMove =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseUp"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseUp =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseUp += x,
            x => _data.MouseUp -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.MouseWheel"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseWheel =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseWheel += x,
            x => _data.MouseWheel -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.QueryAccessibilityHelp"/> event as an observable QueryAccessibilityHelpEventArgs.
    /// </summary>
    public IObservable<QueryAccessibilityHelpEventArgs> QueryAccessibilityHelp =>
        Observable.FromEvent<QueryAccessibilityHelpEventHandler, QueryAccessibilityHelpEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.QueryAccessibilityHelp += x,
            x => _data.QueryAccessibilityHelp -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.QueryContinueDrag"/> event as an observable QueryContinueDragEventArgs.
    /// </summary>
    public IObservable<QueryContinueDragEventArgs> QueryContinueDrag =>
        Observable.FromEvent<QueryContinueDragEventHandler, QueryContinueDragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.QueryContinueDrag += x,
            x => _data.QueryContinueDrag -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.RightToLeftChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftChanged += x,
            x => _data.RightToLeftChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.StyleChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> StyleChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.StyleChanged += x,
            x => _data.StyleChanged -= x);

    /// <summary>
    /// Exposes the <see cref="WebBrowserBase.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
