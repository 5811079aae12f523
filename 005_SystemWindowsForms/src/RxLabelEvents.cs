using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Every stream here is created afresh per property read and attaches its handler only on
    /// subscribe. Only the event arguments are emitted; the sender is discarded. Values arrive on
    /// whichever thread raises the control event, normally the UI thread. Streams never complete on
    /// their own, so an undisposed subscription keeps a handler on the label. Key and mouse
    /// argument objects are the live ones the control passes. Setting Handled on them inside a
    /// subscriber still affects the control, but only if the subscriber runs synchronously.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class RxLabelEvents : RxControlEvents
    {
        /// <summary>
        /// This field belongs to this class only and is separate from the base class's field.
        /// Streams declared here read this one when they subscribe.
        /// </summary>
        private Label _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxLabelEvents"/> class.
        /// </summary>
        /// <param name="data">The Label.</param>
        public RxLabelEvents(Label data)
            : base(data)
        {
            _this = data;
        }

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Label.AutoSize property changes.
        ///</summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.AutoSizeChanged += x,
                     x => _this.AutoSizeChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.BackgroundImage property changes.
        ///</summary>
        public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.BackgroundImageChanged += x,
                     x => _this.BackgroundImageChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.BackgroundImageLayout property changes.
        ///</summary>
        public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.BackgroundImageLayoutChanged += x,
                     x => _this.BackgroundImageLayoutChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.ImeMode property changes.
        ///</summary>
        public IObservable<EventArgs> ImeModeChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.ImeModeChanged += x,
                     x => _this.ImeModeChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a key is released and the control has focus.
        ///</summary>
        public IObservable<KeyEventArgs> KeyUp => Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>(
                     x => _this.KeyUp += x,
                     x => _this.KeyUp -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a key is pressed while the control has focus.
        ///</summary>
        public IObservable<KeyEventArgs> KeyDown => Observable.FromEventPattern<KeyEventHandler, KeyEventArgs>(
                     x => _this.KeyDown += x,
                     x => _this.KeyDown -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a key is pressed while the control has focus.
        ///</summary>
        public IObservable<KeyPressEventArgs> KeyPress => Observable.FromEventPattern<KeyPressEventHandler, KeyPressEventArgs>(
                     x => _this.KeyPress += x,
                     x => _this.KeyPress -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.TabStop property changes.
        ///</summary>
        public IObservable<EventArgs> TabStopChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.TabStopChanged += x,
                     x => _this.TabStopChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Label.TextAlign property changes.
        ///</summary>
        public IObservable<EventArgs> TextAlignChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.TextAlignChanged += x,
                     x => _this.TextAlignChanged -= x)
                    .Select(x => x.EventArgs);
    }
}
