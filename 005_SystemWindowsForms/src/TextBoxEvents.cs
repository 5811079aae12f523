using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Represents a class to provide opt-in observable event wrappers for System.Windows.Forms.TextBox
    /// </summary>
    public partial class TextBoxEvents :
        global::System.Windows.Forms.TextBoxBaseEvents
    {
        /// <summary>
        /// The wrapped TextBox. Events shared with other text boxes come from TextBoxBaseEvents,
        /// and only TextAlignChanged is declared here.
        /// </summary>
        private TextBox _this;
        public IObservable<System.EventArgs> TextAlignChanged { get { return Observable.Select(
            Observable.FromEventPattern(
                x => _this.TextAlignChanged += x, 
                x => _this.TextAlignChanged -= x),
            x => x.EventArgs); } }
    }
}
