/*
 * Extends the drop-down item event wrapper with the split button's own events: clicks on the
 * button part and changes of its default item. Each property returns a new lazy
 * Observable.FromEvent sequence that carries only the EventArgs.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxToolStripSplitButtonEvents : RxToolStripDropDownItemEvents
    {
        /// <summary>
        /// Typed as ToolStripSplitButton, so the button-part and default-item events can be reached
        /// without a cast.
        /// </summary>
        private readonly ToolStripSplitButton _data;

        public RxToolStripSplitButtonEvents(ToolStripSplitButton data)
            : base(data)
        {
            _data = data;
        }

        public IObservable<EventArgs> ButtonClick
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.ButtonClick += x,
                    x => _data.ButtonClick -= x);
            }
        }

        public IObservable<EventArgs> ButtonDoubleClick
        {
            get
            {
                // A double-click arrives on its own sequence, separate from ButtonClick.
                // Subscribers that need both must subscribe to each.
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.ButtonDoubleClick += x,
                    x => _data.ButtonDoubleClick -= x);
            }
        }

        public IObservable<EventArgs> DefaultItemChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.DefaultItemChanged += x,
                    x => _data.DefaultItemChanged -= x);
            }
        }
    }
}
