using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Provides a Windows DataGrid control.
    /// </summary>
    public class RxDataGridEvents : RxControlEvents
    {
        /// <summary>
        /// Held as DataGrid for the grid-only events; generic control events such as Click come
        /// from the base class. Every property here follows one pattern: the sender is dropped and
        /// only the event arguments are pushed, so a subscriber that needs the grid must capture
        /// this instance itself.
        /// </summary>
        private readonly DataGrid _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDataGridEvents"/> class.
        /// </summary>
        /// <param name="data">The data context in which the events occur.</param>
        public RxDataGridEvents(DataGrid data) : base(data)
        {
            // The field is read inside the add and remove lambdas, which run on each subscribe and
            // on each dispose. Disposing a subscription removes exactly the handler that
            // subscription added, so other subscribers to the same stream keep receiving events.
            // Events fire on the thread that raises them, normally the UI thread, and these
            // streams do not marshal them anywhere else. A subscription that is never disposed
            // keeps a handler attached to the grid, which keeps the subscriber reachable for as
            // long as the grid lives. Navigate is the only event here with its own argument type,
            // so its stream yields NavigateEventArgs, while every other stream yields plain
            // EventArgs carrying no data.
            _data = data;
        }

        /// <summary>
        /// Occurs when the AllowNavigation property value changes.
        /// </summary>
        public IObservable<EventArgs> AllowNavigationChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.AllowNavigationChanged += x,
            x => _data.AllowNavigationChanged -= x);

        /// <summary>
        /// Occurs when the user clicks the back navigation button.
        /// </summary>
        public IObservable<EventArgs> BackButtonClick => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.BackButtonClick += x,
            x => _data.BackButtonClick -= x);

        /// <summary>
        /// Occurs when the BackgroundColor property value changes.
        /// </summary>
        public IObservable<EventArgs> BackgroundColorChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.BackgroundColorChanged += x,
            x => _data.BackgroundColorChanged -= x);

        /// <summary>
        /// Occurs when the BackgroundImage property value changes.
        /// </summary>
        public IObservable<EventArgs> BackgroundImageChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

        /// <summary>
        /// Occurs when the BackgroundImageLayout property value changes.
        /// </summary>
        public IObservable<EventArgs> BackgroundImageLayoutChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

        /// <summary>
        /// Occurs when the BorderStyle property value changes.
        /// </summary>
        public IObservable<EventArgs> BorderStyleChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.BorderStyleChanged += x,
            x => _data.BorderStyleChanged -= x);

        /// <summary>
        /// Occurs when the Caption is shown or hidden.
        /// </summary>
        public IObservable<EventArgs> CaptionVisibleChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.CaptionVisibleChanged += x,
            x => _data.CaptionVisibleChanged -= x);

        /// <summary>
        /// Occurs when the current cell changes.
        /// </summary>
        public IObservable<EventArgs> CurrentCellChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.CurrentCellChanged += x,
            x => _data.CurrentCellChanged -= x);

        /// <summary>
        /// Occurs when the Cursor property value changes.
        /// </summary>
        public IObservable<EventArgs> CursorChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.CursorChanged += x,
            x => _data.CursorChanged -= x);

        /// <summary>
        /// Occurs when the value of the DataSource property changes.
        /// </summary>
        public IObservable<EventArgs> DataSourceChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.DataSourceChanged += x,
            x => _data.DataSourceChanged -= x);

        /// <summary>
        /// Occurs when the FlatMode property changes.
        /// </summary>
        public IObservable<EventArgs> FlatModeChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.FlatModeChanged += x,
            x => _data.FlatModeChanged -= x);

        /// <summary>
        /// Occurs when a grid element is navigated to.
        /// </summary>
        public IObservable<NavigateEventArgs> Navigate => Observable.FromEvent<NavigateEventHandler, NavigateEventArgs>(
            eventHandler => (sender, ne) => eventHandler(ne),
            x => _data.Navigate += x,
            x => _data.Navigate -= x);

        /// <summary>
        /// Occurs when the ParentRowsLabelStyle property value changes.
        /// </summary>
        public IObservable<EventArgs> ParentRowsLabelStyleChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ParentRowsLabelStyleChanged += x,
            x => _data.ParentRowsLabelStyleChanged -= x);

        /// <summary>
        /// Occurs when the ParentRowsVisible property value changes.
        /// </summary>
        public IObservable<EventArgs> ParentRowsVisibleChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ParentRowsVisibleChanged += x,
            x => _data.ParentRowsVisibleChanged -= x);

        /// <summary>
        /// Occurs when the value of the ReadOnly property changes.
        /// </summary>
        public IObservable<EventArgs> ReadOnlyChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ReadOnlyChanged += x,
            x => _data.ReadOnlyChanged -= x);

        /// <summary>
        /// Occurs when the grid is scrolled.
        /// </summary>
        public IObservable<EventArgs> Scroll => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.Scroll += x,
            x => _data.Scroll -= x);

        /// <summary>
        /// Occurs when the ShowParentDetailsButton is clicked.
        /// </summary>
        public IObservable<EventArgs> ShowParentDetailsButtonClick => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.ShowParentDetailsButtonClick += x,
            x => _data.ShowParentDetailsButtonClick -= x);

        /// <summary>
        /// Occurs when the data-bound text is changed.
        /// </summary>
        public IObservable<EventArgs> TextChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
    }
}
