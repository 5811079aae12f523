using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.ThreadExceptionDialog
    /// </summary>
    public partial class ThreadExceptionDialogEvents :
        global::System.Windows.Forms.FormEvents
    {
        /// <summary>
        /// The wrapped ThreadExceptionDialog. Form-level events come from FormEvents, and only
        /// AutoSizeChanged is added here.
        /// </summary>
        private ThreadExceptionDialog _this;
        /// <summary>
        /// Nothing attaches until Subscribe. Disposing the subscription detaches the handler, which
        /// is needed if the dialog outlives the subscriber's interest.
        /// </summary>
        public IObservable<System.EventArgs> AutoSizeChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.AutoSizeChanged += x, 
                x => _this.AutoSizeChanged -= x),
            x => x.EventArgs); } }
    }
}
