using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// The stream below drops the sender and yields only the event arguments. Its handler is
    /// attached per subscription and detached on dispose.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class ImageListEvents : ComponentEvents
    {
        /// <summary>
        /// This field hides any same-named field in the base class, so base-class streams attach to
        /// their own field, not this one.
        /// </summary>
        private ImageList _this;

        ///<summary>
        ///Occurs when the System.Windows.Forms.ImageList.Handle is recreated.
        ///</summary>
        public IObservable<EventArgs> RecreateHandle => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.RecreateHandle += x,
                     x => _this.RecreateHandle -= x)
                    .Select(x => x.EventArgs);
    }
}
