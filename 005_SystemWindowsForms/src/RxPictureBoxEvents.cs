using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxPictureBoxEvents.
/// </summary>
public class RxPictureBoxEvents : RxControlEvents
{
    private readonly PictureBox _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxPictureBoxEvents"/> class.
    /// </summary>
    /// <param name="data">The PictureBox.</param>
    public RxPictureBoxEvents(PictureBox data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="PictureBox.CausesValidationChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> CausesValidationChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.CausesValidationChanged += x,
            x => _data.CausesValidationChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.Enter"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Enter =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Enter += x,
            x => _data.Enter -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.FontChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> FontChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.FontChanged += x,
            x => _data.FontChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.ForeColorChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ForeColorChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ForeColorChanged += x,
            x => _data.ForeColorChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.ImeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> ImeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ImeModeChanged += x,
            x => _data.ImeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.KeyDown"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyDown =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyDown += x,
            x => _data.KeyDown -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.KeyPress"/> event as an observable KeyPressEventArgs.
    /// </summary>
    public IObservable<KeyPressEventArgs> KeyPress =>
        Observable.FromEvent<KeyPressEventHandler, KeyPressEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyPress += x,
            x => _data.KeyPress -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.KeyUp"/> event as an observable KeyEventArgs.
    /// </summary>
    public IObservable<KeyEventArgs> KeyUp =>
        Observable.FromEvent<KeyEventHandler, KeyEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.KeyUp += x,
            x => _data.KeyUp -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.Leave"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> Leave =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Leave += x,
            x => _data.Leave -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.LoadCompleted"/> event as an observable AsyncCompletedEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.AsyncCompletedEventArgs> LoadCompleted =>
        Observable.FromEvent<System.ComponentModel.AsyncCompletedEventHandler, System.ComponentModel.AsyncCompletedEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LoadCompleted += x,
            x => _data.LoadCompleted -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.LoadProgressChanged"/> event as an observable ProgressChangedEventArgs.
    /// </summary>
    public IObservable<System.ComponentModel.ProgressChangedEventArgs> LoadProgressChanged =>
        Observable.FromEvent<System.ComponentModel.ProgressChangedEventHandler, System.ComponentModel.ProgressChangedEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.LoadProgressChanged += x,
            x => _data.LoadProgressChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.RightToLeftChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftChanged += x,
            x => _data.RightToLeftChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.SizeModeChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> SizeModeChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.SizeModeChanged += x,
            x => _data.SizeModeChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.TabIndexChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabIndexChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabIndexChanged += x,
            x => _data.TabIndexChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.TabStopChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TabStopChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TabStopChanged += x,
            x => _data.TabStopChanged -= x);

    /// <summary>
    /// Exposes the <see cref="PictureBox.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
