using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.ComponentModel
{
    /// <summary>
    /// Provides a set of reactive extensions for the event based System.ComponentModel Component
    /// </summary>
    public static class EventExtensions
    {
        /// <summary>
        /// A set of reactive wrappers to simplify the usage of Reactive Extensions on the Component.
        /// </summary>
        /// <param name="item">The instance of the object to wrap.</param>
        /// <returns>An object which can be used in reactive expression.</returns>
        public static RxComponentEvents Events(this Component item)
        {
            // Every call returns a new wrapper; two wrappers over the same component attach
            // independent handlers when subscribed.
            return new RxComponentEvents(item);
        }
    }

    /// <summary>
    /// A Reactive class for Component.
    /// </summary>
    public class RxComponentEvents
    {
        /// <summary>
        /// Disposed is attached per subscription; the sender is discarded, so observers see only
        /// the EventArgs.
        /// </summary>
        private readonly Component _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxComponentEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxComponentEvents(Component data)
        {
            // Nothing is subscribed here; the handler is added when Disposed is subscribed and
            // removed when that subscription is disposed.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(EventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event Disposed.
        /// </summary>
        public IObservable<EventArgs> Disposed => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => new EventHandler((sender, e) => { eventHandler(e); }),
            x => _data.Disposed += x,
            x => _data.Disposed -= x);
    }
}
