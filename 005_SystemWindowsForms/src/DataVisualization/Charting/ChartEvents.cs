using System.Reactive.Linq;

namespace System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// Exposes the events of a <see cref="Chart"/> as observables.
/// </summary>
public class ChartEvents : RxControlEvents
{
    private readonly Chart _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="ChartEvents"/> class.
    /// </summary>
    /// <param name="data">The Chart.</param>
    public ChartEvents(Chart data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="Chart.AnnotationPlaced"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AnnotationPlaced =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AnnotationPlaced += x,
            x => _data.AnnotationPlaced -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AnnotationPositionChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AnnotationPositionChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AnnotationPositionChanged += x,
            x => _data.AnnotationPositionChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AnnotationPositionChanging"/> event as an observable AnnotationPositionChangingEventArgs.
    /// </summary>
    public IObservable<AnnotationPositionChangingEventArgs> AnnotationPositionChanging =>
        Observable.FromEvent<EventHandler<AnnotationPositionChangingEventArgs>, AnnotationPositionChangingEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AnnotationPositionChanging += x,
            x => _data.AnnotationPositionChanging -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AnnotationSelectionChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AnnotationSelectionChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AnnotationSelectionChanged += x,
            x => _data.AnnotationSelectionChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AnnotationTextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> AnnotationTextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AnnotationTextChanged += x,
            x => _data.AnnotationTextChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AxisScrollBarClicked"/> event as an observable ScrollBarEventArgs.
    /// </summary>
    public IObservable<ScrollBarEventArgs> AxisScrollBarClicked =>
        Observable.FromEvent<EventHandler<ScrollBarEventArgs>, ScrollBarEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AxisScrollBarClicked += x,
            x => _data.AxisScrollBarClicked -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AxisViewChanged"/> event as an observable ViewEventArgs.
    /// </summary>
    public IObservable<ViewEventArgs> AxisViewChanged =>
        Observable.FromEvent<EventHandler<ViewEventArgs>, ViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AxisViewChanged += x,
            x => _data.AxisViewChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.AxisViewChanging"/> event as an observable ViewEventArgs.
    /// </summary>
    public IObservable<ViewEventArgs> AxisViewChanging =>
        Observable.FromEvent<EventHandler<ViewEventArgs>, ViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AxisViewChanging += x,
            x => _data.AxisViewChanging -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.CursorPositionChanged"/> event as an observable CursorEventArgs.
    /// </summary>
    public IObservable<CursorEventArgs> CursorPositionChanged =>
        Observable.FromEvent<EventHandler<CursorEventArgs>, CursorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CursorPositionChanged += x,
            x => _data.CursorPositionChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.CursorPositionChanging"/> event as an observable CursorEventArgs.
    /// </summary>
    public IObservable<CursorEventArgs> CursorPositionChanging =>
        Observable.FromEvent<EventHandler<CursorEventArgs>, CursorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CursorPositionChanging += x,
            x => _data.CursorPositionChanging -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.Customize"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Customize =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Customize += x,
            x => _data.Customize -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.CustomizeLegend"/> event as an observable CustomizeLegendEventArgs.
    /// </summary>
    public IObservable<CustomizeLegendEventArgs> CustomizeLegend =>
        Observable.FromEvent<EventHandler<CustomizeLegendEventArgs>, CustomizeLegendEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CustomizeLegend += x,
            x => _data.CustomizeLegend -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.FormatNumber"/> event as an observable FormatNumberEventArgs.
    /// </summary>
    public IObservable<FormatNumberEventArgs> FormatNumber =>
        Observable.FromEvent<EventHandler<FormatNumberEventArgs>, FormatNumberEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FormatNumber += x,
            x => _data.FormatNumber -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.GetToolTipText"/> event as an observable ToolTipEventArgs.
    /// </summary>
    public IObservable<ToolTipEventArgs> GetToolTipText =>
        Observable.FromEvent<EventHandler<ToolTipEventArgs>, ToolTipEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.GetToolTipText += x,
            x => _data.GetToolTipText -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.PostPaint"/> event as an observable ChartPaintEventArgs.
    /// </summary>
    public IObservable<ChartPaintEventArgs> PostPaint =>
        Observable.FromEvent<EventHandler<ChartPaintEventArgs>, ChartPaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PostPaint += x,
            x => _data.PostPaint -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.PrePaint"/> event as an observable ChartPaintEventArgs.
    /// </summary>
    public IObservable<ChartPaintEventArgs> PrePaint =>
        Observable.FromEvent<EventHandler<ChartPaintEventArgs>, ChartPaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PrePaint += x,
            x => _data.PrePaint -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.SelectionRangeChanged"/> event as an observable CursorEventArgs.
    /// </summary>
    public IObservable<CursorEventArgs> SelectionRangeChanged =>
        Observable.FromEvent<EventHandler<CursorEventArgs>, CursorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SelectionRangeChanged += x,
            x => _data.SelectionRangeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="Chart.SelectionRangeChanging"/> event as an observable CursorEventArgs.
    /// </summary>
    public IObservable<CursorEventArgs> SelectionRangeChanging =>
        Observable.FromEvent<EventHandler<CursorEventArgs>, CursorEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SelectionRangeChanging += x,
            x => _data.SelectionRangeChanging -= x);
}
