using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Every stream is created per read and attached per subscription, with the sender dropped.
    /// Format passes the control's own conversion arguments, so a subscriber that sets the
    /// converted value changes what the list displays. It must do so synchronously, within the
    /// callback, or the control has already used the value. The property-changed streams carry only
    /// empty event arguments, so subscribers must read the new value from the control themselves.
    /// None of these streams complete; dispose the subscription to detach.
    /// </summary>
    [SuppressMessage("ReSharper", "EventNeverSubscribedTo.Global")]
    public class RxListControlEvents : RxControlEvents
    {
        /// <summary>
        /// This field is used by the streams in this class only. Derived classes declare their own
        /// fields and do not set this one.
        /// </summary>
        private ListControl _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxListControlEvents"/> class.
        /// </summary>
        /// <param name="data">The ListControl.</param>
        public RxListControlEvents(ListControl data)
            : base(data)
        {
            _this = data;
        }

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.DataSource property changes.
        ///</summary>
        public IObservable<EventArgs> DataSourceChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.DataSourceChanged += x,
                     x => _this.DataSourceChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.DisplayMember property changes.
        ///</summary>
        public IObservable<EventArgs> DisplayMemberChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.DisplayMemberChanged += x,
                     x => _this.DisplayMemberChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the control is formatting the display of an item.
        ///</summary>
        public IObservable<ListControlConvertEventArgs> Format => Observable.FromEventPattern<ListControlConvertEventHandler, ListControlConvertEventArgs>(
                     x => _this.Format += x,
                     x => _this.Format -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.FormatInfo property changes.
        ///</summary>
        public IObservable<EventArgs> FormatInfoChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.FormatInfoChanged += x,
                     x => _this.FormatInfoChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.FormatString
        ///property changes.
        ///</summary>
        public IObservable<EventArgs> FormatStringChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.FormatStringChanged += x,
                     x => _this.FormatStringChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.FormattingEnabled
        ///property changes.
        ///</summary>
        public IObservable<EventArgs> FormattingEnabledChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.FormattingEnabledChanged += x,
                     x => _this.FormattingEnabledChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the System.Windows.Forms.ListControl.ValueMember property changes.
        ///</summary>
        public IObservable<EventArgs> ValueMemberChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.ValueMemberChanged += x,
                     x => _this.ValueMemberChanged -= x)
                    .Select(x => x.EventArgs);

        ///<summary>
        ///Occurs when the value of the System.Windows.Forms.ListControl.SelectedValue
        ///property changes.
        ///</summary>
        public IObservable<EventArgs> SelectedValueChanged => Observable.FromEventPattern<EventHandler, EventArgs>(
                     x => _this.SelectedValueChanged += x,
                     x => _this.SelectedValueChanged -= x)
                    .Select(x => x.EventArgs);
    }
}
