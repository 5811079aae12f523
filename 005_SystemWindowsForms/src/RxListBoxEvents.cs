using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Each stream subscribes lazily and emits only the event arguments. DrawItem and MeasureItem
    /// fire only for an owner-drawn list box, so they stay silent otherwise. Handlers run
    /// synchronously on the raising thread, which matters for drawing, because the graphics object
    /// in the paint and draw arguments is valid only during the callback. Storing it or observing
    /// it on another scheduler uses it after the control is done with it. Likewise, changing the
    /// item height in a measure argument has effect only if done before the handler returns.
    /// Subscriptions hold a handler on the list box until they are disposed.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class RxListBoxEvents : RxListControlEvents
    {
        /// <summary>
        /// This private field shadows the list-control field in the base class. Streams declared
        /// here attach through it, while inherited streams use the base field.
        /// </summary>
        private ListBox _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxListBoxEvents"/> class.
        /// </summary>
        /// <param name="data">The ListBox.</param>
        public RxListBoxEvents(ListBox data)
            : base(data)
        {
            _this = data;
        }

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
        ///Occurs when the System.Windows.Forms.Control.Text property value changes.
        ///</summary>
        public IObservable<EventArgs> TextChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.TextChanged += x,
                     x => _this.TextChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the control is clicked.
        ///</summary>
        public IObservable<EventArgs> Click => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.Click += x,
                     x => _this.Click -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the control is clicked by the mouse.
        ///</summary>
        public IObservable<MouseEventArgs> MouseClick => Observable.FromEventPattern<MouseEventHandler, MouseEventArgs>(
                     x => _this.MouseClick += x,
                     x => _this.MouseClick -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.Padding property changes.
        ///</summary>
        public IObservable<EventArgs> PaddingChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.PaddingChanged += x,
                     x => _this.PaddingChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the control is redrawn.
        ///</summary>
        public IObservable<PaintEventArgs> Paint => Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(
                     x => _this.Paint += x,
                     x => _this.Paint -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a visual aspect of an owner-drawn System.Windows.Forms.ListBox changes.
        ///</summary>
        public IObservable<DrawItemEventArgs> DrawItem => Observable.FromEventPattern<DrawItemEventHandler, DrawItemEventArgs>(
                     x => _this.DrawItem += x,
                     x => _this.DrawItem -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when an owner-drawn System.Windows.Forms.ListBox is created and the sizes of the list items are determined.
        ///</summary>
        public IObservable<MeasureItemEventArgs> MeasureItem => Observable.FromEventPattern<MeasureItemEventHandler, MeasureItemEventArgs>(
                     x => _this.MeasureItem += x,
                     x => _this.MeasureItem -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the index selection has changed.
        ///</summary>
        public IObservable<EventArgs> SelectedIndexChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.SelectedIndexChanged += x,
                     x => _this.SelectedIndexChanged -= x)
                    .Select(x => x.EventArgs);
    }
}
