using System;
using System.Drawing.Printing;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Drawing.Printing
{
    /// <summary>
    /// Provides a set of reactive extensions for the event based System.Drawing.Printing PrintDocument
    /// </summary>
    public static class EventExtensions
    {
        /// <summary>
        /// A set of reactive wrappers to simplify the usage of Reactive Extensions on the PrintDocument.
        /// </summary>
        /// <param name="item">The instance of the object to wrap.</param>
        /// <returns>An object which can be used in reactive expression.</returns>
        public static RxPrintDocumentEvents Events(this PrintDocument item)
        {
            // The returned wrapper also exposes the Component Disposed stream through its base
            // class, since a PrintDocument is a Component.
            return new RxPrintDocumentEvents(item);
        }
    }

    /// <summary>
    /// A Reactive class for PrintDocument.
    /// </summary>
    public class RxPrintDocumentEvents : ComponentModel.RxComponentEvents
    {
        /// <summary>
        /// This typed copy of the same instance passed to the base class is kept so the printing
        /// events can be reached without a cast.
        /// </summary>
        private readonly PrintDocument _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxPrintDocumentEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxPrintDocumentEvents(PrintDocument data) : base(data)
        {
            // The base constructor has already stored the same object as a Component; both fields
            // refer to one PrintDocument.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(PrintEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event BeginPrint.
        /// </summary>
        public IObservable<PrintEventArgs> BeginPrint => Observable.FromEvent<PrintEventHandler, PrintEventArgs>(
            eventHandler => new PrintEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.BeginPrint += x,
            x => _data.BeginPrint -= x);
        /// <summary>
        /// Gets an IObservable(PrintEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event EndPrint.
        /// </summary>
        public IObservable<PrintEventArgs> EndPrint => Observable.FromEvent<PrintEventHandler, PrintEventArgs>(
            eventHandler => new PrintEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.EndPrint += x,
            x => _data.EndPrint -= x);
        /// <summary>
        /// Gets an IObservable(PrintPageEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event PrintPage.
        /// </summary>
        public IObservable<PrintPageEventArgs> PrintPage => Observable.FromEvent<PrintPageEventHandler, PrintPageEventArgs>(
            eventHandler => new PrintPageEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.PrintPage += x,
            x => _data.PrintPage -= x);
        /// <summary>
        /// Gets an IObservable(QueryPageSettingsEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event QueryPageSettings.
        /// </summary>
        public IObservable<QueryPageSettingsEventArgs> QueryPageSettings => Observable.FromEvent<QueryPageSettingsEventHandler, QueryPageSettingsEventArgs>(
            eventHandler => new QueryPageSettingsEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.QueryPageSettings += x,
            x => _data.QueryPageSettings -= x);
    }
}
