using System;
using System.Drawing.Design;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Drawing.Design
{
    /// <summary>
    /// Provides a set of reactive extensions for the event based System.Drawing.Design IPropertyValueUIService
    /// </summary>
    public static class EventExtensions
    {
        /// <summary>
        /// A set of reactive wrappers to simplify the usage of Reactive Extensions on the IPropertyValueUIService.
        /// </summary>
        /// <param name="item">The instance of the object to wrap.</param>
        /// <returns>An object which can be used in reactive expression.</returns>
        public static RxIPropertyValueUIServiceEvents Events(this IPropertyValueUIService item)
        {
            // A new wrapper is made on every call and holds only the reference, so calling
            // Events() repeatedly is cheap and no subscription happens until an observable
            // property is subscribed.
            return new RxIPropertyValueUIServiceEvents(item);
        }

        /// <summary>
        /// A set of reactive wrappers to simplify the usage of Reactive Extensions on the ToolboxItem.
        /// </summary>
        /// <param name="item">The instance of the object to wrap.</param>
        /// <returns>An object which can be used in reactive expression.</returns>
        public static RxToolboxItemEvents Events(this ToolboxItem item)
        {
            // Like the overload above, this allocates a fresh wrapper per call; the ToolboxItem
            // events are attached only when a returned observable gets a subscriber.
            return new RxToolboxItemEvents(item);
        }
    }

    /// <summary>
    /// A Reactive class for IPropertyValueUIService.
    /// </summary>
    public class RxIPropertyValueUIServiceEvents
    {
        /// <summary>
        /// The wrapped service is captured as given; a null here is not rejected and would only
        /// fail when a subscription tries to attach the handler.
        /// </summary>
        private readonly IPropertyValueUIService _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxIPropertyValueUIServiceEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxIPropertyValueUIServiceEvents(IPropertyValueUIService data)
        {
            // No event is attached in the constructor, so creating the wrapper has no effect on
            // the service.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(EventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event PropertyUIValueItemsChanged.
        /// </summary>
        public IObservable<EventArgs> PropertyUIValueItemsChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => new EventHandler((sender, e) => { eventHandler(e); }),
            x => _data.PropertyUIValueItemsChanged += x,
            x => _data.PropertyUIValueItemsChanged -= x);
    }

    /// <summary>
    /// A Reactive class for ToolboxItem.
    /// </summary>
    public class RxToolboxItemEvents
    {
        /// <summary>
        /// Each observable property below reads this field at subscribe time, so all subscriptions
        /// attach to the same ToolboxItem.
        /// </summary>
        private readonly ToolboxItem _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolboxItemEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxToolboxItemEvents(ToolboxItem data)
        {
            // Stored without checks; subscriptions, not construction, touch the item's events.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(ToolboxComponentsCreatedEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event ComponentsCreated.
        /// </summary>
        public IObservable<ToolboxComponentsCreatedEventArgs> ComponentsCreated => Observable.FromEvent<ToolboxComponentsCreatedEventHandler, ToolboxComponentsCreatedEventArgs>(
            eventHandler => new ToolboxComponentsCreatedEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.ComponentsCreated += x,
            x => _data.ComponentsCreated -= x);
        /// <summary>
        /// Gets an IObservable(ToolboxComponentsCreatingEventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event ComponentsCreating.
        /// </summary>
        public IObservable<ToolboxComponentsCreatingEventArgs> ComponentsCreating => Observable.FromEvent<ToolboxComponentsCreatingEventHandler, ToolboxComponentsCreatingEventArgs>(
            eventHandler => new ToolboxComponentsCreatingEventHandler((sender, e) => { eventHandler(e); }),
            x => _data.ComponentsCreating += x,
            x => _data.ComponentsCreating -= x);
    }
}
