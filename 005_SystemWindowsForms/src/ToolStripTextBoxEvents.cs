using System;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Events class for ToolStripTextBox
    /// </summary>
    public class ToolStripTextBoxEvents : ToolStripControlHostEvents
    {
        /// <summary>
        /// These streams report property changes of the text box held in this field. That box is
        /// read on each Subscribe call, so it must be set first, or the add lambda dereferences
        /// null and Subscribe fails. Each subscription adds its own delegate, which stays attached
        /// until that subscription is disposed. The payload is always a plain EventArgs with the
        /// sender removed. To know the new value of Modified, ReadOnly or Multiline, read the
        /// property on the text box inside OnNext. No stream here completes on its own.
        /// </summary>
        ToolStripTextBox _this;

        /// <summary>
        /// Occurs when the value for AcceptsTab property changes.
        /// </summary>
        public IObservable<EventArgs> AcceptsTabChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.AcceptsTabChanged += x, x => _this.AcceptsTabChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the BorderStyle property changes
        /// </summary>
        public IObservable<EventArgs> BorderStyleChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BorderStyleChanged += x, x => _this.BorderStyleChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the HideSelection property changes
        /// </summary>
        public IObservable<EventArgs> HideSelectionChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.HideSelectionChanged += x, x => _this.HideSelectionChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the Modified property changes
        /// </summary>
        public IObservable<EventArgs> ModifiedChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ModifiedChanged += x, x => _this.ModifiedChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the value of the Multiline property changes.
        /// </summary>
        public IObservable<EventArgs> MultilineChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.MultilineChanged += x, x => _this.MultilineChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the value of the ReadOnly property changes.
        /// </summary>
        public IObservable<EventArgs> ReadOnlyChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ReadOnlyChanged += x, x => _this.ReadOnlyChanged -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the value of the TextBoxTextAlign property has changed.
        /// </summary>
        public IObservable<EventArgs> TextBoxTextAlignChanged => Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.TextBoxTextAlignChanged += x, x => _this.TextBoxTextAlignChanged -= x).Select(x => x.EventArgs);


    }
}
