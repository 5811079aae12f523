using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    ///   Specialized RxFormEvents that exposes Form Event[-*Args] pairs as Observables.
    /// </summary>
    public class RxFormEvents : RxContainerControlEvents
    {
        private Form _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxFormEvents"/> class.
        /// </summary>
        /// <param name="data">The Form.</param>
        public RxFormEvents(Form data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Form.AutoSize" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.AutoSizeChanged += handler,
            handler => _this.AutoSizeChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the value of the <see cref="P:System.Windows.Forms.ContainerControl.AutoValidate" /> property
        ///   changes.
        /// </summary>
        public IObservable<EventArgs> AutoValidateChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.AutoValidateChanged += handler,
            handler => _this.AutoValidateChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form's Help button is clicked.
        /// </summary>
        public IObservable<System.ComponentModel.CancelEventArgs> HelpButtonClicked => Observable.Select(
            Observable.FromEventPattern<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>(
            handler => _this.HelpButtonClicked += handler,
            handler => _this.HelpButtonClicked -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Form.MaximizedBounds" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> MaximizedBoundsChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MaximizedBoundsChanged += handler,
            handler => _this.MaximizedBoundsChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.MaximumSize" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> MaximumSizeChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MaximumSizeChanged += handler,
            handler => _this.MaximumSizeChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.Margin" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> MarginChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MarginChanged += handler,
            handler => _this.MarginChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.MinimumSize" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> MinimumSizeChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MinimumSizeChanged += handler,
            handler => _this.MinimumSizeChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.TabIndex" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> TabIndexChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.TabIndexChanged += handler,
            handler => _this.TabIndexChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the <see cref="P:System.Windows.Forms.Control.TabStop" /> property value changes.
        /// </summary>
        public IObservable<EventArgs> TabStopChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.TabStopChanged += handler,
            handler => _this.TabStopChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form is activated in code or by the user.
        /// </summary>
        public IObservable<EventArgs> Activated => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Activated += handler,
            handler => _this.Activated -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs before the form is closed.
        /// </summary>
        public IObservable<System.ComponentModel.CancelEventArgs> Closing => Observable.Select(
            Observable.FromEventPattern<System.ComponentModel.CancelEventHandler, System.ComponentModel.CancelEventArgs>(
            handler => _this.Closing += handler,
            handler => _this.Closing -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs after the form is closed.
        /// </summary>
        public IObservable<EventArgs> Closed => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Closed += handler,
            handler => _this.Closed -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form loses focus and is no longer the active form.
        /// </summary>
        public IObservable<EventArgs> Deactivate => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Deactivate += handler,
            handler => _this.Deactivate -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs before the <see cref="E:System.Windows.Forms.Form.Closed" /> event.
        /// </summary>
        public IObservable<FormClosingEventArgs> FormClosing => Observable.Select(
            Observable.FromEventPattern<FormClosingEventHandler, FormClosingEventArgs>(
            handler => _this.FormClosing += handler,
            handler => _this.FormClosing -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs after the <see cref="E:System.Windows.Forms.Form.FormClosing" /> event.
        /// </summary>
        public IObservable<FormClosedEventArgs> FormClosed => Observable.Select(
            Observable.FromEventPattern<FormClosedEventHandler, FormClosedEventArgs>(
            handler => _this.FormClosed += handler,
            handler => _this.FormClosed -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs before a form is displayed for the first time.
        /// </summary>
        public IObservable<EventArgs> Load => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Load += handler,
            handler => _this.Load -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when an MDI child form is activated or closed.
        /// </summary>
        public IObservable<EventArgs> MdiChildActivate => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MdiChildActivate += handler,
            handler => _this.MdiChildActivate -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form's main menu is no longer in use.
        /// </summary>
        public IObservable<EventArgs> MenuComplete => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MenuComplete += handler,
            handler => _this.MenuComplete -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form's main menu is first in use after having not been used, such as when the menu is first
        ///   dropped down while the form is active.
        /// </summary>
        public IObservable<EventArgs> MenuStart => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.MenuStart += handler,
            handler => _this.MenuStart -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs after the input language of the form has been changed.
        /// </summary>
        public IObservable<System.Windows.Forms.InputLanguageChangedEventArgs> InputLanguageChanged => Observable.Select(
            Observable.FromEventPattern<InputLanguageChangedEventHandler, InputLanguageChangedEventArgs>(
            handler => _this.InputLanguageChanged += handler,
            handler => _this.InputLanguageChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the input language of the form is about to be changed.
        /// </summary>
        public IObservable<InputLanguageChangingEventArgs> InputLanguageChanging => Observable.Select(
            Observable.FromEventPattern<InputLanguageChangingEventHandler, InputLanguageChangingEventArgs>(
            handler => _this.InputLanguageChanging += handler,
            handler => _this.InputLanguageChanging -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs after <see cref="P:System.Windows.Forms.Form.RightToLeft" /> has changed, but before the
        ///   <see cref="P:System.Windows.Forms.Form.RightToLeftLayout" /> property is applied to controls.
        /// </summary>
        public IObservable<EventArgs> RightToLeftLayoutChanged => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.RightToLeftLayoutChanged += handler,
            handler => _this.RightToLeftLayoutChanged -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs whenever the form is first shown.
        /// </summary>
        public IObservable<EventArgs> Shown => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.Shown += handler,
            handler => _this.Shown -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form enters a move or resize modal loop.
        /// </summary>
        public IObservable<EventArgs> ResizeBegin => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.ResizeBegin += handler,
            handler => _this.ResizeBegin -= handler),
            x => x.EventArgs);

        /// <summary>
        ///   Occurs when the form has exited the move or resize modal loop.
        /// </summary>
        public IObservable<EventArgs> ResizeEnd => Observable.Select(
            Observable.FromEventPattern<EventHandler, EventArgs>(
            handler => _this.ResizeEnd += handler,
            handler => _this.ResizeEnd -= handler),
            x => x.EventArgs);
    }
}
