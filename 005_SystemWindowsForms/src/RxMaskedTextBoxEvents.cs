/*
 * Turns the events a MaskedTextBox adds on top of its text-box base into observables that emit
 * only each event's argument object. Every property getter builds a fresh observable over the
 * `_this` field set by the constructor. Nothing is attached to the control until someone
 * subscribes, and disposing that subscription detaches the handler again.
 */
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
    /// Observable wrapper for one MaskedTextBox. Inherited text-box events come from
    /// RxTextBoxBaseEvents, and only the masked-box additions are defined here.
    /// </summary>
    public class RxMaskedTextBoxEvents : RxTextBoxBaseEvents
    {
        /// <summary>
        /// Holds the same object that was passed to the base constructor, typed as MaskedTextBox so
        /// the masked-box events below can be reached.
        /// </summary>
        private MaskedTextBox _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxMaskedTextBoxEvents"/> class.
        /// </summary>
        /// <param name="data">The MaskedTextBox.</param>
        public RxMaskedTextBoxEvents(MaskedTextBox data)
            : base(data)
        {
            _this = data;
        }
    
                /// <summary>
                /// Each read of a property returns a new observable. Every subscription adds its
                /// own handler, so two subscribers mean two handlers on the control, each removed
                /// when its own subscription is disposed.
                /// </summary>
                public IObservable<EventArgs> AcceptsTabChanged { get {
                // FromEventPattern yields sender-plus-args pairs. Select drops the sender, so
                // subscribers get only the EventArgs instance the control raised.
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.AcceptsTabChanged += x,
                                                 x => _this.AcceptsTabChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> IsOverwriteModeChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.IsOverwriteModeChanged += x,
                                                 x => _this.IsOverwriteModeChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> MaskChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.MaskChanged += x,
                                                 x => _this.MaskChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Uses the event's own delegate and argument types, so subscribers receive
                /// MaskInputRejectedEventArgs directly, with no cast.
                /// </summary>
                public IObservable<MaskInputRejectedEventArgs> MaskInputRejected { get {
                return  Observable.Select( Observable.FromEventPattern<MaskInputRejectedEventHandler, MaskInputRejectedEventArgs>(
                                                 x => _this.MaskInputRejected += x,
                                                 x => _this.MaskInputRejected -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> MultilineChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.MultilineChanged += x,
                                                 x => _this.MultilineChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> TextAlignChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.TextAlignChanged += x,
                                                 x => _this.TextAlignChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// As with MaskInputRejected, the specific delegate type keeps
                /// TypeValidationEventArgs strongly typed through the Select.
                /// </summary>
                public IObservable<TypeValidationEventArgs> TypeValidationCompleted { get {
                return  Observable.Select( Observable.FromEventPattern<TypeValidationEventHandler, TypeValidationEventArgs>(
                                                 x => _this.TypeValidationCompleted += x,
                                                 x => _this.TypeValidationCompleted -= x),
                                         x => x.EventArgs );
            } }
            }
}
