using System;
using System.Windows.Forms;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Data;
using System.Messaging;


namespace System.Windows.Forms
{
    /// <summary>
    /// Observable wrapper for one MainMenu. It inherits the component-level events from
    /// RxComponentEvents and adds only Collapse.
    /// </summary>
    public class RxMainMenuEvents : System.ComponentModel.RxComponentEvents
    {
        private MainMenu _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxMainMenuEvents"/> class.
        /// </summary>
        /// <param name="data">The MainMenu.</param>
        public RxMainMenuEvents(MainMenu data)
            : base(data)
        {
            _this = data;
        }
    
                /// <summary>
                /// Cold observable. It attaches a handler on subscribe and detaches it on dispose,
                /// and each get builds a fresh one.
                /// </summary>
                public IObservable<EventArgs> Collapse { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.Collapse += x,
                                                 x => _this.Collapse -= x),
                                         x => x.EventArgs );
            } }
            }
}
