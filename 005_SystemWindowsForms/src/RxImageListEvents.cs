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
    public class RxImageListEvents : System.ComponentModel.RxComponentEvents
    {
        /// <summary>
        /// This field hides any same-named field in the base class, so base-class streams attach to
        /// their own field, not this one.
        /// </summary>
        private ImageList _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxImageListEvents"/> class.
        /// </summary>
        /// <param name="data">The ImageList.</param>
        public RxImageListEvents(ImageList data)
            : base(data)
        {
            _this = data;
        }

        ///<summary>
        ///Occurs when the System.Windows.Forms.ImageList.Handle is recreated.
        ///</summary>
        public IObservable<EventArgs> RecreateHandle => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.RecreateHandle += x,
                     x => _this.RecreateHandle -= x)
                    .Select(x => x.EventArgs);
    }
}
