/*
 * Exposes ToolStripContainer events as IObservable streams of their EventArgs, one property per
 * event. Each getter calls Observable.FromEventPattern, which adds a handler to the container's
 * event on subscribe and removes it on dispose. Select then drops the sender, so subscribers never
 * receive it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reactive;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// The constructor passes the container on to RxContainerControlEvents, and the properties in
    /// this class read the container through their own field.
    /// </summary>
    public class RxToolStripContainerEvents : RxContainerControlEvents
    {


        /// <summary>
        /// This is assigned only in the constructor, and the add and remove lambdas of every
        /// property read it.
        /// </summary>
        private ToolStripContainer _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxToolStripContainerEvents"/> class.
        /// </summary>
        /// <param name="data">The ToolStripContainer.</param>
        public RxToolStripContainerEvents(ToolStripContainer data)
            : base(data)
        {
            _this = data;
        }


		#region Events Property BackColorChanged RxToolStripContainerEvents
		/// <summary>
		/// A new observable is built each time this getter runs, and no handler is attached until
		/// it is subscribed.
		/// </summary>
		public IObservable<EventArgs> BackColorChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackColorChanged += x, x => _this.BackColorChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //BackColorChanged


		#region Events Property BackgroundImageChanged RxToolStripContainerEvents
		public IObservable<EventArgs> BackgroundImageChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackgroundImageChanged += x, x => _this.BackgroundImageChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //BackgroundImageChanged


		#region Events Property BackgroundImageLayoutChanged RxToolStripContainerEvents
		public IObservable<EventArgs> BackgroundImageLayoutChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.BackgroundImageLayoutChanged += x, x => _this.BackgroundImageLayoutChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //BackgroundImageLayoutChanged


		#region Events Property CausesValidationChanged RxToolStripContainerEvents
		/// <summary>
		/// Only EventArgs arrive; the current CausesValidation value has to be read from the
		/// container.
		/// </summary>
		public IObservable<EventArgs> CausesValidationChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CausesValidationChanged += x, x => _this.CausesValidationChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //CausesValidationChanged


		#region Events Property ContextMenuStripChanged RxToolStripContainerEvents
		public IObservable<EventArgs> ContextMenuStripChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ContextMenuStripChanged += x, x => _this.ContextMenuStripChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //ContextMenuStripChanged


		#region Events Property CursorChanged RxToolStripContainerEvents
		public IObservable<EventArgs> CursorChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.CursorChanged += x, x => _this.CursorChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //CursorChanged


		#region Events Property ForeColorChanged RxToolStripContainerEvents
		/// <summary>
		/// Disposing a subscription removes just the handler that this subscription added.
		/// </summary>
		public IObservable<EventArgs> ForeColorChanged{ get	{ return Observable.FromEventPattern<EventHandler, EventArgs>(x => _this.ForeColorChanged += x, x => _this.ForeColorChanged -= x ).Select(x => x.EventArgs);}}
		#endregion //ForeColorChanged
    }
}
