using System.Reactive.Linq;
using System.ComponentModel;

// ReSharper disable once CheckNamespace
// ReSharper disable once UnusedMember.Global
// ReSharper disable once RedundantUsingDirective
using System.Windows.Forms;
// ReSharper disable once RedundantUsingDirective
using System;

// ReSharper disable once CheckNamespace
namespace System.Windows.Forms
{
    using System.Reactive;

    using System;

    /// <summary>
    /// This class adds some Rx observables to the class
    /// <see cref="System.Windows.Forms.ToolStripProgressBar"/>
    /// </summary>
    public class ToolStripProgressBarEvents : System.Windows.Forms.ToolStripControlHostEvents
    {
        // ReSharper disable once InconsistentNaming
        private readonly ToolStripProgressBar _this;

        /// <summary>
        /// Observable for the KeyDown event on ToolStripProgressBar
        /// </summary>
        public IObservable<KeyEventArgs> KeyDown => Observable
           .FromEventPattern<KeyEventHandler, KeyEventArgs>(
                 x => this._this.KeyDown += x,
                 x => this._this.KeyDown -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the KeyPress event on ToolStripProgressBar
        /// </summary>
        public IObservable<KeyPressEventArgs> KeyPress => Observable
           .FromEventPattern<KeyPressEventHandler, KeyPressEventArgs>(
                 x => this._this.KeyPress += x,
                 x => this._this.KeyPress -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the KeyUp event on ToolStripProgressBar
        /// </summary>
        public IObservable<KeyEventArgs> KeyUp => Observable
           .FromEventPattern<KeyEventHandler, KeyEventArgs>(
                 x => this._this.KeyUp += x,
                 x => this._this.KeyUp -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the LocationChanged event on ToolStripProgressBar
        /// </summary>
        public IObservable<EventArgs> LocationChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.LocationChanged += x,
                 x => this._this.LocationChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the OwnerChanged event on ToolStripProgressBar
        /// </summary>
        public IObservable<EventArgs> OwnerChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.OwnerChanged += x,
                 x => this._this.OwnerChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the RightToLeftLayoutChanged event on ToolStripProgressBar
        /// </summary>
        public IObservable<EventArgs> RightToLeftLayoutChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.RightToLeftLayoutChanged += x,
                 x => this._this.RightToLeftLayoutChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the TextChanged event on ToolStripProgressBar
        /// </summary>
        public IObservable<EventArgs> TextChanged => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.TextChanged += x,
                 x => this._this.TextChanged -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the Validated event on ToolStripProgressBar
        /// </summary>
        public IObservable<EventArgs> Validated => Observable
           .FromEventPattern<EventHandler, EventArgs>(
                 x => this._this.Validated += x,
                 x => this._this.Validated -= x)
           .Select(x => x.EventArgs);

        /// <summary>
        /// Observable for the Validating event on ToolStripProgressBar
        /// </summary>
        public IObservable<CancelEventArgs> Validating => Observable
           .FromEventPattern<CancelEventHandler, CancelEventArgs>(
                 x => this._this.Validating += x,
                 x => this._this.Validating -= x)
           .Select(x => x.EventArgs);
    }
}
