namespace System.Windows.Forms
{
    using System.Reactive.Linq;

    /// <summary>
    /// Observable Events for the <see cref="ToolStrip"/> class.
    /// </summary>
    /// <seealso cref="RxScrollableControlEvents" />
    public class RxToolStripEvents : RxScrollableControlEvents
    {
        /// <summary>
        /// This is the ToolStrip whose events are exposed, and it is read at subscription time. The
        /// same hook-on-subscribe and unhook-on-dispose rule applies to every stream in this class.
        /// </summary>
        private ToolStrip _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolStripEvents"/> class.
        /// </summary>
        /// <param name="data">The ToolStrip.</param>
        public RxToolStripEvents(ToolStrip data)
            : base(data)
        {
            _this = data;
        }

        /// <summary>
        /// Gets an observable event that occurs after the <see cref="P:System.Windows.Forms.ToolStrip.AutoSize"/> property changes.
        /// </summary>
        /// <value>
        /// An observable event raised when the AutoSize property changes.
        /// </value>
        public IObservable<EventArgs> AutoSizeChanged
        {
            get
            {
                // Every get returns a fresh observable, and each subscriber gets its own handler
                // on the strip. To share one handler among several subscribers, use Publish or a
                // similar operator.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.AutoSizeChanged += x,
                    x => this._this.AutoSizeChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when a selected <see cref="T:System.Windows.Forms.ToolStrip"/> item is dragged using the mouse.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a selected ToolStrip item is dragged using the mouse.
        /// </value>
        public IObservable<EventArgs> BeginDrag
        {
            get
            {
                // BeginDrag and EndDrag are separate streams with no pairing between them. A
                // subscriber that joins mid-drag may see an EndDrag with no earlier BeginDrag.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.BeginDrag += x,
                    x => this._this.BeginDrag -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event for when the <see cref="P:System.Windows.Forms.Control.CausesValidation"/> property has changed.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the CausesValidation property has changed.
        /// </value>
        public IObservable<EventArgs> CausesValidationChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.CausesValidationChanged += x,
                    x => this._this.CausesValidationChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when a new <see cref="T:System.Windows.Forms.Control"/> is added to the <see cref="T:System.Windows.Forms.Control.ControlCollection"/>.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a new Control is added to the ControlCollection.
        /// </value>
        public IObservable<ControlEventArgs> ControlAdded
        {
            get
            {
                // Only the ControlEventArgs are emitted, and the added control is read from their
                // Control property.
                return Observable.FromEventPattern<ControlEventHandler, ControlEventArgs>(
                    x => this._this.ControlAdded += x,
                    x => this._this.ControlAdded -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the <see cref="P:System.Windows.Forms.Control.Cursor"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the Cursor property changes.
        /// </value>
        public IObservable<EventArgs> CursorChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.CursorChanged += x,
                    x => this._this.CursorChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when a <see cref="T:System.Windows.Forms.Control"/> is removed from the <see cref="T:System.Windows.Forms.Control.ControlCollection"/>.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a Control is removed from the ControlCollection.
        /// </value>
        public IObservable<ControlEventArgs> ControlRemoved
        {
            get
            {
                // This stream is independent of ControlAdded. A subscriber tracking membership
                // needs both streams.
                return Observable.FromEventPattern<ControlEventHandler, ControlEventArgs>(
                    x => this._this.ControlRemoved += x,
                    x => this._this.ControlRemoved -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event that occurs when the <see cref="T:System.Windows.Forms.ToolStrip"/> is no longer being dragged.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the ToolStrip is no longer being dragged.
        /// </value>
        public IObservable<EventArgs> EndDrag
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.EndDrag += x,
                    x => this._this.EndDrag -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the value of the <see cref="P:System.Windows.Forms.Control.ForeColor"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the value of the ForeColor property changes.
        /// </value>
        public IObservable<EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.ForeColorChanged += x,
                    x => this._this.ForeColorChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when  a new <see cref="T:System.Windows.Forms.ToolStripItem"/> is added to an <see cref="P:System.Windows.Forms.ToolStrip.Items"/> collection.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a new ToolStripItem is added to an Items collection.
        /// </value>
        public IObservable<ToolStripItemEventArgs> ItemAdded
        {
            get
            {
                // These args carry the ToolStripItem that was added. ItemAdded and ItemRemoved are
                // hooked separately, so disposing one does not unhook the other.
                return Observable.FromEventPattern<ToolStripItemEventHandler, ToolStripItemEventArgs>(
                    x => this._this.ItemAdded += x,
                    x => this._this.ItemAdded -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="T:System.Windows.Forms.ToolStripItem"/> is clicked.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the ToolStripItem is clicked.
        /// </value>
        public IObservable<ToolStripItemClickedEventArgs> ItemClicked
        {
            get
            {
                // This single stream carries clicks for all items on the strip. ClickedItem in the
                // args tells them apart.
                return Observable.FromEventPattern<ToolStripItemClickedEventHandler, ToolStripItemClickedEventArgs>(
                    x => this._this.ItemClicked += x,
                    x => this._this.ItemClicked -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when a <see cref="T:System.Windows.Forms.ToolStripItem"/> is removed from an <see cref="P:System.Windows.Forms.ToolStrip.Items"/> collection.
        /// </summary>
        /// <value>
        /// An Observable Event raised when a ToolStripItem is removed from an Items collection.
        /// </value>
        public IObservable<ToolStripItemEventArgs> ItemRemoved
        {
            get
            {
                // The removed item is still reachable through the args when the value is pushed.
                return Observable.FromEventPattern<ToolStripItemEventHandler, ToolStripItemEventArgs>(
                    x => this._this.ItemRemoved += x,
                    x => this._this.ItemRemoved -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the layout of a <see cref="T:System.Windows.Forms.ToolStrip"/> is complete.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the layout of a ToolStrip is complete.
        /// </value>
        public IObservable<EventArgs> LayoutCompleted
        {
            get
            {
                // Because values arrive synchronously on the UI thread, work done in a subscriber
                // delays whatever follows the layout pass.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.LayoutCompleted += x,
                    x => this._this.LayoutCompleted -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="P:System.Windows.Forms.ToolStrip.LayoutStyle"/> property value changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the LayoutStyle property value changes.
        /// </value>
        public IObservable<EventArgs> LayoutStyleChanged
        {
            get
            {
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.LayoutStyleChanged += x,
                    x => this._this.LayoutStyleChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="T:System.Windows.Forms.ToolStrip"/> grip is painted.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the ToolStrip grip is painted.
        /// </value>
        public IObservable<PaintEventArgs> PaintGrip
        {
            get
            {
                // As with Paint, the Graphics in these args is valid only during the event, so
                // drawing must finish inside the subscriber.
                return Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(
                    x => this._this.PaintGrip += x,
                    x => this._this.PaintGrip -= x)
                    .Select(x => x.EventArgs);
            }
        }

        /// <summary>
        /// Gets an observable event raised when the <see cref="P:System.Windows.Forms.ToolStrip.Renderer"/> property changes.
        /// </summary>
        /// <value>
        /// An Observable Event raised when the Renderer property changes.
        /// </value>
        public IObservable<EventArgs> RendererChanged
        {
            get
            {
                // The args carry no renderer. Subscribers read the new Renderer from the strip
                // itself.
                return Observable.FromEventPattern<EventHandler, EventArgs>(
                    x => this._this.RendererChanged += x,
                    x => this._this.RendererChanged -= x)
                    .Select(x => x.EventArgs);
            }
        }
    }
}
