using System;
using System.ComponentModel.Design;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.ComponentModel.Com2Interop
{
    /// <summary>
    /// Provides a set of reactive extensions for the event based System.Windows.Forms.ComponentModel.Com2Interop IComPropertyBrowser
    /// </summary>
    public static class EventExtensions
    {
        /// <summary>
        /// A set of reactive wrappers to simplify the usage of Reactive Extensions on the IComPropertyBrowser.
        /// </summary>
        /// <param name="item">The instance of the object to wrap.</param>
        /// <returns>An object which can be used in reactive expression.</returns>
        public static RxIComPropertyBrowserEvents Events(this IComPropertyBrowser item)
        {
            // The wrapper keeps only the browser reference; each subscription to
            // ComComponentNameChanged adds its own handler and removes it on dispose.
            return new RxIComPropertyBrowserEvents(item);
        }
    }

    /// <summary>
    /// A Reactive class for IComPropertyBrowser.
    /// </summary>
    public class RxIComPropertyBrowserEvents
    {
        /// <summary>
        /// Subscriptions attach to this browser; the sender argument of the event is dropped, so
        /// observers receive only the ComponentRenameEventArgs.
        /// </summary>
        private readonly IComPropertyBrowser _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxIComPropertyBrowserEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxIComPropertyBrowserEvents(IComPropertyBrowser data)
        {
            // Construction has no side effects on the browser; a null value surfaces only when an
            // observable is subscribed.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(ComponentRenameEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event ComComponentNameChanged.
        /// </summary>
        public IObservable<ComponentRenameEventArgs> ComComponentNameChanged => Observable.FromEvent<ComponentRenameEventHandler, ComponentRenameEventArgs>(
            eventHandler => new ComponentRenameEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.ComComponentNameChanged += x,
            x => _data.ComComponentNameChanged -= x);
    }
}
