/*
 * Turns the property-change events of a ToolStripTextBox into IObservable<EventArgs> sequences,
 * added on top of the events that the control-host wrapper base exposes. All seven properties
 * follow one shape: Observable.FromEvent with a conversion lambda that drops the sender, an add
 * lambda run on subscribe and a remove lambda run on dispose. The wrapped text box is touched only
 * when a sequence is subscribed or disposed.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxToolStripTextBoxEvents : RxToolStripControlHostEvents
    {
        /// <summary>
        /// Holds the text box with its own type; the base constructor receives the same instance.
        /// </summary>
        private readonly ToolStripTextBox _data;

        /// <summary>
        /// Makes no null check of its own. A null that gets past the base constructor fails only
        /// when a sequence here is subscribed.
        /// </summary>
        public RxToolStripTextBoxEvents(ToolStripTextBox data)
            : base(data)
        {
            _data = data;
        }

        public IObservable<EventArgs> AcceptsTabChanged
        {
            get
            {
                // These EventArgs carry no data, so each emission only signals that the property
                // changed. A subscriber reads the new value from the text box itself.
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.AcceptsTabChanged += x,
                    x => _data.AcceptsTabChanged -= x);
            }
        }

        public IObservable<EventArgs> BorderStyleChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.BorderStyleChanged += x,
                    x => _data.BorderStyleChanged -= x);
            }
        }

        public IObservable<EventArgs> HideSelectionChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.HideSelectionChanged += x,
                    x => _data.HideSelectionChanged -= x);
            }
        }

        public IObservable<EventArgs> ModifiedChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.ModifiedChanged += x,
                    x => _data.ModifiedChanged -= x);
            }
        }

        public IObservable<EventArgs> MultilineChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.MultilineChanged += x,
                    x => _data.MultilineChanged -= x);
            }
        }

        public IObservable<EventArgs> ReadOnlyChanged
        {
            get
            {
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.ReadOnlyChanged += x,
                    x => _data.ReadOnlyChanged -= x);
            }
        }

        public IObservable<EventArgs> TextBoxTextAlignChanged
        {
            get
            {
                // Like the other sequences, this one emits until it is disposed and never
                // completes, because the text box event has no end signal.
                return Observable.FromEvent<EventHandler, EventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.TextBoxTextAlignChanged += x,
                    x => _data.TextBoxTextAlignChanged -= x);
            }
        }
    }
}
