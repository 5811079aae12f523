/*
 * Wraps one DateTimePicker so that its events can be consumed as Rx streams. The constructor hands
 * the picker to RxControlEvents and keeps a typed copy, which every property here uses to reach
 * events by name. Each getter pairs an add lambda with a remove lambda through FromEventPattern,
 * then uses Select to drop the sender, so observers see only the event arguments. Nothing ever
 * completes a stream; disposing the subscription is the only way a handler leaves the picker.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Exposes DateTimePicker events as observables, on top of the control events inherited from
    /// RxControlEvents. Every property builds a fresh cold observable on each read. Nothing touches
    /// the picker until a subscription is made, and every subscription owns its own event handler.
    /// </summary>
    public class RxDateTimePickerEvents : System.Windows.Forms.RxControlEvents
    {

        /// <summary>
        /// Assigned once in the constructor; the add and remove lambdas read it each time they run.
        /// </summary>
        private System.Windows.Forms.DateTimePicker _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxDateTimePickerEvents"/> class.
        /// </summary>
        /// <param name="data">The DateTimePicker.</param>
        public RxDateTimePickerEvents(System.Windows.Forms.DateTimePicker data)
            : base(data)
        {
            // Both base(data) and this field refer to the same picker, so base-class streams and
            // the ones here observe one control. No null check is made in this body.
            _this = data;
        }

        /// <summary>
        /// Select maps each EventPattern to its EventArgs. An observer cannot tell which picker
        /// raised the event and must keep its own reference if it needs one.
        /// </summary>
        public System.IObservable<System.EventArgs> BackColorChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.BackColorChanged += x,
                        x => _this.BackColorChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// The args carry no image; an observer reads BackgroundImage from the picker to see the
        /// new value.
        /// </summary>
        public System.IObservable<System.EventArgs> BackgroundImageChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.BackgroundImageChanged += x,
                        x => _this.BackgroundImageChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Same shape as the property above: a new cold observable per read, with the remove lambda
        /// run when the subscription is disposed.
        /// </summary>
        public System.IObservable<System.EventArgs> BackgroundImageLayoutChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.BackgroundImageLayoutChanged += x,
                        x => _this.BackgroundImageLayoutChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Click and DoubleClick deliver plain EventArgs with no position. MouseClick and
        /// MouseDoubleClick below carry MouseEventArgs with button, location and click count.
        /// </summary>
        public System.IObservable<System.EventArgs> Click
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.Click += x,
                        x => _this.Click -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Fires on double clicks without mouse details; switch to MouseDoubleClick when button or
        /// position matters.
        /// </summary>
        public System.IObservable<System.EventArgs> DoubleClick
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.DoubleClick += x,
                        x => _this.DoubleClick -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        public System.IObservable<System.EventArgs> ForeColorChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.ForeColorChanged += x,
                        x => _this.ForeColorChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Fires when the picker's Format changes. The new format is not in the args and has to be
        /// read from the control.
        /// </summary>
        public System.IObservable<System.EventArgs> FormatChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.FormatChanged += x,
                        x => _this.FormatChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// The Graphics in PaintEventArgs is valid only while the Paint event is being raised, so
        /// an observer must draw synchronously in OnNext. An operator that hands the args to
        /// another thread or a later moment would get an unusable Graphics.
        /// </summary>
        public System.IObservable<System.Windows.Forms.PaintEventArgs> Paint
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.Windows.Forms.PaintEventHandler,
                        System.Windows.Forms.PaintEventArgs
                    >(
                        x => _this.Paint += x,
                        x => _this.Paint -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Unlike Click, the projected MouseEventArgs keep Button, X, Y and Clicks. A subscriber
        /// can therefore filter, for example with Where(e =&gt; e.Button == MouseButtons.Right).
        /// </summary>
        public System.IObservable<System.Windows.Forms.MouseEventArgs> MouseClick
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.Windows.Forms.MouseEventHandler,
                        System.Windows.Forms.MouseEventArgs
                    >(
                        x => _this.MouseClick += x,
                        x => _this.MouseClick -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        public System.IObservable<System.Windows.Forms.MouseEventArgs> MouseDoubleClick
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.Windows.Forms.MouseEventHandler,
                        System.Windows.Forms.MouseEventArgs
                    >(
                        x => _this.MouseDoubleClick += x,
                        x => _this.MouseDoubleClick -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Emits on changes of Padding; the new Padding is read from the picker, since EventArgs
        /// holds nothing.
        /// </summary>
        public System.IObservable<System.EventArgs> PaddingChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.PaddingChanged += x,
                        x => _this.PaddingChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// The args are empty; the current Text has to be read from the picker.
        /// </summary>
        public System.IObservable<System.EventArgs> TextChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.TextChanged += x,
                        x => _this.TextChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// CloseUp and DropDown, at the end of the class, bracket the calendar drop-down. Pairing
        /// the two streams lets a subscriber track whether it is open.
        /// </summary>
        public System.IObservable<System.EventArgs> CloseUp
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.CloseUp += x,
                        x => _this.CloseUp -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// The args are empty, so the observer reads RightToLeftLayout from the picker to learn the
        /// new setting.
        /// </summary>
        public System.IObservable<System.EventArgs> RightToLeftLayoutChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.RightToLeftLayoutChanged += x,
                        x => _this.RightToLeftLayoutChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// ValueChanged carries plain EventArgs, not the new DateTime. Read Value from the picker
        /// in OnNext, for example via Select(_ =&gt; picker.Value) on the returned stream.
        /// </summary>
        public System.IObservable<System.EventArgs> ValueChanged
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.ValueChanged += x,
                        x => _this.ValueChanged -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

        /// <summary>
        /// Every subscription here adds a handler to the picker's DropDown event; without disposal,
        /// the picker keeps the observer reachable.
        /// </summary>
        public System.IObservable<System.EventArgs> DropDown
        {
            get
            {
                return Observable.Select(
                    Observable.FromEventPattern
                    <
                        System.EventHandler,
                        System.EventArgs
                    >(
                        x => _this.DropDown += x,
                        x => _this.DropDown -= x
                    ),
                    x => x.EventArgs
                );
            }
        }

    }
}
