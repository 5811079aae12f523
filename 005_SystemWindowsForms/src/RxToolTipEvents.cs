/*
 * Wraps a ToolTip's Draw and Popup events as observables, alongside the component events exposed
 * by the base wrapper. Subscribing attaches a handler that passes only the event arguments to
 * OnNext, and disposing removes it.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    public class RxToolTipEvents : System.ComponentModel.RxComponentEvents
    {
        private readonly ToolTip _data;

        public RxToolTipEvents(ToolTip data)
            : base(data)
        {
            _data = data;
        }

        public IObservable<DrawToolTipEventArgs> Draw
        {
            get
            {
                return Observable.FromEvent<DrawToolTipEventHandler, DrawToolTipEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.Draw += x,
                    x => _data.Draw -= x);
            }
        }

        public IObservable<PopupEventArgs> Popup
        {
            get
            {
                // OnNext runs inside the Popup raise, so a subscriber sees the PopupEventArgs
                // while the tool tip is still handling that event.
                return Observable.FromEvent<PopupEventHandler, PopupEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.Popup += x,
                    x => _data.Popup -= x);
            }
        }
    }
}
