/*
 * Adds the separator's change events to the item events inherited from RxToolStripItemEvents. Each
 * is exposed as an IObservable that attaches its handler on subscribe and detaches it on dispose.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxToolStripSeparatorEvents : RxToolStripItemEvents
    {
        /// <summary>
        /// Keeps the separator under its own static type, so these accessors bind to the events as
        /// ToolStripSeparator declares them.
        /// </summary>
        private readonly ToolStripSeparator _data;

        public RxToolStripSeparatorEvents(ToolStripSeparator data)
            : base(data)
        {
            _data = data;
        }

        public IObservable<EventArgs> DisplayStyleChanged
        {
            get
            {
                // Only e reaches OnNext; the sender is dropped, and the sequence never completes
                // by itself.
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.DisplayStyleChanged += x,
                    x => _data.DisplayStyleChanged -= x);
            }
        }

        public IObservable<EventArgs> EnabledChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.EnabledChanged += x,
                    x => _data.EnabledChanged -= x);
            }
        }

        public IObservable<EventArgs> TextChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TextChanged += x,
                    x => _data.TextChanged -= x);
            }
        }
    }
}
