/*
 * Adds a TextAlignChanged stream for TextBox on top of the TextBoxBase wrapper; the handler is
 * attached only while subscribed and forwards just the EventArgs.
 */
using System;
using System.Reactive.Linq;
namespace System.Windows.Forms
{
    public class RxTextBoxEvents: RxTextBoxBaseEvents
    {
        private readonly TextBox _data;

        public RxTextBoxEvents(TextBox data)
            : base(data)
        {
            _data = data;
        }
         

        public IObservable<EventArgs> TextAlignChanged => Observable.FromEvent<EventHandler, EventArgs>(eventHandler => { return delegate(System.Object sender,EventArgs e) { eventHandler(e); }; }, x => _data.TextAlignChanged +=x, x => _data.TextAlignChanged -=x); 

    }
}
