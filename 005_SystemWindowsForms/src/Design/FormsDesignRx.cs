using System;
using System.Reactive.Linq;
using System.Windows.Forms.Design;

namespace System.Windows.Forms.Design
{
    /// <summary>
    /// A Reactive class for ComponentEditorForm.
    /// </summary>
    public class RxComponentEditorFormEvents : RxFormEvents
    {
        /// <summary>
        /// This is the same form passed to the base constructor, kept with its concrete type so
        /// AutoSizeChanged is bound on the ComponentEditorForm itself.
        /// </summary>
        private readonly ComponentEditorForm _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxComponentEditorFormEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxComponentEditorFormEvents(ComponentEditorForm data) : base(data)
        {
            // The base class receives the same instance and provides the inherited form event
            // streams.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(EventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event AutoSizeChanged.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => new EventHandler((sender, e) => { eventHandler(e); }),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);
    }

    /// <summary>
    /// A Reactive class for ComponentEditorPage.
    /// </summary>
    public class RxComponentEditorPageEvents : RxPanelEvents
    {
        /// <summary>
        /// The page is also handed to the panel wrapper base, so this field and the base refer to
        /// one object.
        /// </summary>
        private readonly ComponentEditorPage _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxComponentEditorPageEvents"/> class.
        /// </summary>
        /// <param name="data">The instance that generates reactive data instances.</param>
        public RxComponentEditorPageEvents(ComponentEditorPage data) : base(data)
        {
            // Construction attaches no handlers; AutoSizeChanged is hooked only while a subscriber
            // is present.
            _data = data;
        }
        /// <summary>
        /// Gets an IObservable(EventArgs) (an Action) wrapped event handler (Observable.FromEvent) for the base event AutoSizeChanged.
        /// </summary>
        public IObservable<EventArgs> AutoSizeChanged => Observable.FromEvent<EventHandler, EventArgs>(
            eventHandler => new EventHandler((sender, e) => { eventHandler(e); }),
            x => _data.AutoSizeChanged += x,
            x => _data.AutoSizeChanged -= x);
    }
}
