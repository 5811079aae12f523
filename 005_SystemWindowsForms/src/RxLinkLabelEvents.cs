using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// These streams follow the same rules as the label streams: they attach on subscribe, detach
    /// on dispose, never complete and emit only the arguments.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class RxLinkLabelEvents : RxLabelEvents
    {
        /// <summary>
        /// This field is separate from the label field in the base class. Inherited label streams
        /// attach through that field, not this one.
        /// </summary>
        private LinkLabel _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxLinkLabelEvents"/> class.
        /// </summary>
        /// <param name="data">The LinkLabel.</param>
        public RxLinkLabelEvents(LinkLabel data)
            : base(data)
        {
            _this = data;
        }

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.Control.TabStop property changes.
        ///</summary>
        public new IObservable<EventArgs> TabStopChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.TabStopChanged += x,
                     x => _this.TabStopChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when a link on a System.Windows.Forms.LinkLabel has been clicked.
        ///</summary>
        public IObservable<LinkLabelLinkClickedEventArgs> LinkClicked => Observable.FromEventPattern<LinkLabelLinkClickedEventHandler, LinkLabelLinkClickedEventArgs>(
                     x => _this.LinkClicked += x,
                     x => _this.LinkClicked -= x)
                    .Select(x => x.EventArgs);
    }
}
