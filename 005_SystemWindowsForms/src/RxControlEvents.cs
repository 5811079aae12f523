using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxControlEvents.
/// </summary>
public class RxControlEvents : System.ComponentModel.RxComponentEvents
{
    private readonly Control _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxControlEvents"/> class.
    /// </summary>
    /// <param name="data">The Control.</param>
    public RxControlEvents(Control data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="Control.AutoSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AutoSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.BackColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackColorChanged += x,
            x => _data.BackColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.BindingContextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BindingContextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BindingContextChanged += x,
            x => _data.BindingContextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.CausesValidationChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CausesValidationChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CausesValidationChanged += x,
            x => _data.CausesValidationChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ChangeUICues"/> event as an observable UICuesEventArgs.
    /// </summary>
    public IObservable<UICuesEventArgs> ChangeUICues =>
        Observable.FromEvent<UICuesEventHandler, UICuesEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ChangeUICues += x,
            x => _data.ChangeUICues -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Click"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Click =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Click += x,
            x => _data.Click -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ClientSizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ClientSizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ClientSizeChanged += x,
            x => _data.ClientSizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ContextMenuChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ContextMenuChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ContextMenuChanged += x,
            x => _data.ContextMenuChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ContextMenuStripChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ContextMenuStripChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ContextMenuStripChanged += x,
            x => _data.ContextMenuStripChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ControlAdded"/> event as an observable ControlEventArgs.
    /// </summary>
    public IObservable<ControlEventArgs> ControlAdded =>
        Observable.FromEvent<ControlEventHandler, ControlEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ControlAdded += x,
            x => _data.ControlAdded -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ControlRemoved"/> event as an observable ControlEventArgs.
    /// </summary>
    public IObservable<ControlEventArgs> ControlRemoved =>
        Observable.FromEvent<ControlEventHandler, ControlEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ControlRemoved += x,
            x => _data.ControlRemoved -= x);

    /// <summary>
    /// Exposes the <see cref="Control.CursorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CursorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CursorChanged += x,
            x => _data.CursorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DockChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DockChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DockChanged += x,
            x => _data.DockChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DoubleClick"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DoubleClick =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DoubleClick += x,
            x => _data.DoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DpiChangedAfterParent"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DpiChangedAfterParent =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DpiChangedAfterParent += x,
            x => _data.DpiChangedAfterParent -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DpiChangedBeforeParent"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DpiChangedBeforeParent =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DpiChangedBeforeParent += x,
            x => _data.DpiChangedBeforeParent -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DragDrop"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragDrop =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragDrop += x,
            x => _data.DragDrop -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DragEnter"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragEnter =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragEnter += x,
            x => _data.DragEnter -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DragLeave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> DragLeave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragLeave += x,
            x => _data.DragLeave -= x);

    /// <summary>
    /// Exposes the <see cref="Control.DragOver"/> event as an observable DragEventArgs.
    /// </summary>
    public IObservable<DragEventArgs> DragOver =>
        Observable.FromEvent<DragEventHandler, DragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DragOver += x,
            x => _data.DragOver -= x);

    /// <summary>
    /// Exposes the <see cref="Control.EnabledChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> EnabledChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.EnabledChanged += x,
            x => _data.EnabledChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Enter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Enter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Enter += x,
            x => _data.Enter -= x);

    /// <summary>
    /// Exposes the <see cref="Control.FontChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> FontChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.GiveFeedback"/> event as an observable GiveFeedbackEventArgs.
    /// </summary>
    public IObservable<GiveFeedbackEventArgs> GiveFeedback =>
        Observable.FromEvent<GiveFeedbackEventHandler, GiveFeedbackEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.GiveFeedback += x,
            x => _data.GiveFeedback -= x);

    /// <summary>
    /// Exposes the <see cref="Control.GotFocus"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> GotFocus =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.GotFocus += x,
            x => _data.GotFocus -= x);

    /// <summary>
    /// Exposes the <see cref="Control.HandleCreated"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> HandleCreated =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.HandleCreated += x,
            x => _data.HandleCreated -= x);

    /// <summary>
    /// Exposes the <see cref="Control.HandleDestroyed"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> HandleDestroyed =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.HandleDestroyed += x,
            x => _data.HandleDestroyed -= x);

    /// <summary>
    /// Exposes the <see cref="Control.HelpRequested"/> event as an observable HelpEventArgs.
    /// </summary>
    public IObservable<HelpEventArgs> HelpRequested =>
        Observable.FromEvent<HelpEventHandler, HelpEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.HelpRequested += x,
            x => _data.HelpRequested -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Invalidated"/> event as an observable InvalidateEventArgs.
    /// </summary>
    public IObservable<InvalidateEventArgs> Invalidated =>
        Observable.FromEvent<InvalidateEventHandler, InvalidateEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Invalidated += x,
            x => _data.Invalidated -= x);

    /// <summary>
    /// Exposes the <see cref="Control.KeyDown"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="Control.KeyPress"/> event as an observable KeyPressEventArgs.
    /// </summary>
    public IObservable<KeyPressEventArgs> KeyPress =>
        Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="Control.KeyUp"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyUp =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Layout"/> event as an observable LayoutEventArgs.
    /// </summary>
    public IObservable<LayoutEventArgs> Layout =>
        Observable.FromEvent<LayoutEventHandler, LayoutEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Layout += x,
            x => _data.Layout -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Leave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Leave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Leave += x,
            x => _data.Leave -= x);

    /// <summary>
    /// Exposes the <see cref="Control.LocationChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> LocationChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LocationChanged += x,
            x => _data.LocationChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.LostFocus"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> LostFocus =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LostFocus += x,
            x => _data.LostFocus -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MarginChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MarginChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MarginChanged += x,
            x => _data.MarginChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseCaptureChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseCaptureChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseCaptureChanged += x,
            x => _data.MouseCaptureChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseClick += x,
            x => _data.MouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseDoubleClick"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDoubleClick =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDoubleClick += x,
            x => _data.MouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseDown"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseDown =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseDown += x,
            x => _data.MouseDown -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseEnter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseEnter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseEnter += x,
            x => _data.MouseEnter -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseHover"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseHover =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseHover += x,
            x => _data.MouseHover -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseLeave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> MouseLeave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseLeave += x,
            x => _data.MouseLeave -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseMove"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseMove =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseMove += x,
            x => _data.MouseMove -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseUp"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseUp =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseUp += x,
            x => _data.MouseUp -= x);

    /// <summary>
    /// Exposes the <see cref="Control.MouseWheel"/> event as an observable MouseEventArgs.
    /// </summary>
    public IObservable<MouseEventArgs> MouseWheel =>
        Observable.FromEvent<MouseEventHandler, MouseEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.MouseWheel += x,
            x => _data.MouseWheel -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Move"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Move =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Move += x,
            x => _data.Move -= x);

    /// <summary>
    /// Exposes the <see cref="Control.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="Control.ParentChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ParentChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ParentChanged += x,
            x => _data.ParentChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.PreviewKeyDown"/> event as an observable PreviewKeyDownEventArgs.
    /// </summary>
    public IObservable<PreviewKeyDownEventArgs> PreviewKeyDown =>
        Observable.FromEvent<PreviewKeyDownEventHandler, PreviewKeyDownEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PreviewKeyDown += x,
            x => _data.PreviewKeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="Control.QueryAccessibilityHelp"/> event as an observable QueryAccessibilityHelpEventArgs.
    /// </summary>
    public IObservable<QueryAccessibilityHelpEventArgs> QueryAccessibilityHelp =>
        Observable.FromEvent<QueryAccessibilityHelpEventHandler, QueryAccessibilityHelpEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.QueryAccessibilityHelp += x,
            x => _data.QueryAccessibilityHelp -= x);

    /// <summary>
    /// Exposes the <see cref="Control.QueryContinueDrag"/> event as an observable QueryContinueDragEventArgs.
    /// </summary>
    public IObservable<QueryContinueDragEventArgs> QueryContinueDrag =>
        Observable.FromEvent<QueryContinueDragEventHandler, QueryContinueDragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.QueryContinueDrag += x,
            x => _data.QueryContinueDrag -= x);

    /// <summary>
    /// Exposes the <see cref="Control.RegionChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RegionChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RegionChanged += x,
            x => _data.RegionChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Resize"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Resize =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Resize += x,
            x => _data.Resize -= x);

    /// <summary>
    /// Exposes the <see cref="Control.RightToLeftChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftChanged += x,
            x => _data.RightToLeftChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.SizeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> SizeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SizeChanged += x,
            x => _data.SizeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.StyleChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> StyleChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.StyleChanged += x,
            x => _data.StyleChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.SystemColorsChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> SystemColorsChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SystemColorsChanged += x,
            x => _data.SystemColorsChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.TabIndexChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabIndexChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabIndexChanged += x,
            x => _data.TabIndexChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.TabStopChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabStopChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabStopChanged += x,
            x => _data.TabStopChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Validated"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Validated =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Validated += x,
            x => _data.Validated -= x);

    /// <summary>
    /// Exposes the <see cref="Control.Validating"/> event as an observable CancelEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.CancelEventArgs> Validating =>
        Observable.FromEvent<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Validating += x,
            x => _data.Validating -= x);

    /// <summary>
    /// Exposes the <see cref="Control.VisibleChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> VisibleChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.VisibleChanged += x,
            x => _data.VisibleChanged -= x);
}
