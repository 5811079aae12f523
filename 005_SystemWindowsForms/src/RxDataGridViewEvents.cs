using System.ComponentModel;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
	/// <summary>
	/// Observable events of a <see cref="DataGridView" /> control.
	/// </summary>
	public class RxDataGridViewEvents : RxControlEvents
    {
		/// <summary>
		/// Every stream below attaches its handler to this grid. None of them ever calls
		/// OnCompleted, not even when the grid is disposed, so each subscription must be disposed
		/// explicitly.
		/// </summary>
		private readonly DataGridView _data;
		
		/// <summary>
		/// Initializes a new instance of the RxDataGridViewEvents class.
		/// </summary>
        public RxDataGridViewEvents(DataGridView data)
			: base(data)
		{
			// The wrapped grid is kept for the lifetime of this object. Each live subscription
			// leaves a handler on the grid that refers back to the subscriber until that
			// subscription is disposed.
			_data = data;
        }

        /// <summary>
        /// Occurs when the value of the AllowUserToAddRows property changes.
        /// </summary>
        public IObservable<EventArgs> AllowUserToAddRowsChanged
        {
            get
            { 
				// Nothing is attached to the grid when this getter runs. Each Subscribe adds its
				// own handler, and disposing that subscription removes it. Every event property in
				// this class follows the same pattern.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AllowUserToAddRowsChanged += x,
					x => _data.AllowUserToAddRowsChanged -= x
					);
			}
        }

        /// <summary>
        /// Occurs when the value of the AllowUserToDeleteRows property changes.
        /// </summary>
        public IObservable<EventArgs> AllowUserToDeleteRowsChanged
        {
            get
            { 
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AllowUserToDeleteRowsChanged += x,
					x => _data.AllowUserToDeleteRowsChanged -= x
					);
			}
        }

        /// <summary>
        /// Occurs when the value of the AllowUserToOrderColumns property changes.
        /// </summary>
        public IObservable<EventArgs> AllowUserToOrderColumnsChanged
        {
            get
            { 
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AllowUserToOrderColumnsChanged += x,
					x => _data.AllowUserToOrderColumnsChanged -= x
					);
			}
        }

		/// <summary>
		/// Occurs when the value of the AllowUserToResizeColumns property changes.
		/// </summary>
		public IObservable<EventArgs> AllowUserToResizeColumnsChanged
		{
			get
			{
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AllowUserToResizeColumnsChanged += x,
					x => _data.AllowUserToResizeColumnsChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the AllowUserToResizeRows property changes.
		/// </summary>
		public IObservable<EventArgs> AllowUserToResizeRowsChanged
		{
			get
			{
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AllowUserToResizeRowsChanged += x,
					x => _data.AllowUserToResizeRowsChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the AlternatingRowsDefaultCellStyle property changes.
		/// </summary>
		public IObservable<EventArgs> AlternatingRowsDefaultCellStyleChanged
		{
			get
			{
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AlternatingRowsDefaultCellStyleChanged += x,
					x => _data.AlternatingRowsDefaultCellStyleChanged -= x
					);
			}
		}


		/// <summary>
		/// Occurs when the <see cref="AutoGenerateColumns" /> property is changed.
		/// </summary>
		public IObservable<EventArgs> AutoGenerateColumnsChanged
		{
			get
			{
				// Each subscription adds its own handler to the grid.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.AutoGenerateColumnsChanged += x,
					x => _data.AutoGenerateColumnsChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="System.Windows.Forms.DataGridViewColumn.AutoSizeMode" /> property changes.
		/// </summary>
		public IObservable<DataGridViewAutoSizeColumnModeEventArgs> AutoSizeColumnModeChanged
		{
			get
			{
				// The args carry both the previous and the new mode of the column.
				return Observable.FromEvent<DataGridViewAutoSizeColumnModeEventHandler, DataGridViewAutoSizeColumnModeEventArgs>
				(
					eventHandler => new DataGridViewAutoSizeColumnModeEventHandler((sender, e) => eventHandler(e)),
					x => _data.AutoSizeColumnModeChanged += x,
					x => _data.AutoSizeColumnModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="AutoSizeColumnsMode" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewAutoSizeColumnsModeEventArgs> AutoSizeColumnsModeChanged
		{
			get
			{
				// The args carry the previous column widths when the mode changes.
				return Observable.FromEvent<DataGridViewAutoSizeColumnsModeEventHandler, DataGridViewAutoSizeColumnsModeEventArgs>
				(
					eventHandler => new DataGridViewAutoSizeColumnsModeEventHandler((sender, e) => eventHandler(e)),
					x => _data.AutoSizeColumnsModeChanged += x,
					x => _data.AutoSizeColumnsModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="AutoSizeRowsMode" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewAutoSizeModeEventArgs> AutoSizeRowsModeChanged
		{
			get
			{
				// The args say whether the change concerns rows or headers.
				return Observable.FromEvent<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>
				(
					eventHandler => new DataGridViewAutoSizeModeEventHandler((sender, e) => eventHandler(e)),
					x => _data.AutoSizeRowsModeChanged += x,
					x => _data.AutoSizeRowsModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="BackColor" /> property changes.
		/// </summary>
		public IObservable<EventArgs> BackColorChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.BackColorChanged += x,
					x => _data.BackColorChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="BackgroundColor" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> BackgroundColorChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.BackgroundColorChanged += x,
					x => _data.BackgroundColorChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="BackgroundImage" /> property changes.
		/// </summary>
		public IObservable<EventArgs> BackgroundImageChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.BackgroundImageChanged += x,
					x => _data.BackgroundImageChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="BackgroundImageLayout" /> property changes.
		/// </summary>
		public IObservable<EventArgs> BackgroundImageLayoutChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.BackgroundImageLayoutChanged += x,
					x => _data.BackgroundImageLayoutChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="BorderStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> BorderStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.BorderStyleChanged += x,
					x => _data.BorderStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user is canceling an edit to a row.
		/// </summary>
		public IObservable<QuestionEventArgs> CancelRowEdit
		{
			get
			{
				// Response on the args is read when the handler returns, so it has to be set
				// synchronously by the subscriber.
				return Observable.FromEvent<QuestionEventHandler, QuestionEventArgs>
				(
					eventHandler => new QuestionEventHandler((sender, e) => eventHandler(e)),
					x => _data.CancelRowEdit += x,
					x => _data.CancelRowEdit -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell enters edit mode via user action.
		/// </summary>
		public IObservable<DataGridViewCellCancelEventArgs> CellBeginEdit
		{
			get
			{
				// Setting Cancel on the args only stops the edit if the subscriber runs
				// synchronously inside the event. If the subscriber moves to another scheduler,
				// the grid has already read Cancel by the time it runs.
				return Observable.FromEvent<DataGridViewCellCancelEventHandler, DataGridViewCellCancelEventArgs>
				(
					eventHandler => new DataGridViewCellCancelEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellBeginEdit += x,
					x => _data.CellBeginEdit -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="CellBorderStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> CellBorderStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.CellBorderStyleChanged += x,
					x => _data.CellBorderStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when any part of a cell is clicked.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellClick
		{
			get
			{
				// For header cells, the row or column index in the args can be -1.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellClick += x,
					x => _data.CellClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user clicks on the content area of a cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellContentClick
		{
			get
			{
				// Indexes in the args can be -1 when a header is clicked.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellContentClick += x,
					x => _data.CellContentClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user double-clicks on the contents of a cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellContentDoubleClick
		{
			get
			{
				// The args carry the row and column indexes, which are -1 for header cells.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellContentDoubleClick += x,
					x => _data.CellContentDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the cell's <see cref="ContextMenuStrip" /> option changes.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellContextMenuStripChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellContextMenuStripChanged += x,
					x => _data.CellContextMenuStripChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell context menu is being displayed.
		/// </summary>
		public IObservable<DataGridViewCellContextMenuStripNeededEventArgs> CellContextMenuStripNeeded
		{
			get
			{
				// The grid reads ContextMenuStrip from the args when the handler returns, so a
				// menu assigned later is ignored.
				return Observable.FromEvent<DataGridViewCellContextMenuStripNeededEventHandler, DataGridViewCellContextMenuStripNeededEventArgs>
				(
					eventHandler => new DataGridViewCellContextMenuStripNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellContextMenuStripNeeded += x,
					x => _data.CellContextMenuStripNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user double-clicks a cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellDoubleClick
		{
			get
			{
				// Header double-clicks arrive with -1 in the row or column index.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellDoubleClick += x,
					x => _data.CellDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell exits edit mode.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellEndEdit
		{
			get
			{
				// The args identify the cell that left edit mode. The value has already been
				// committed when this fires.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellEndEdit += x,
					x => _data.CellEndEdit -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell is entered. In edit mode, the <see cref="System.Windows.Forms.DataGridView.CellEnter" /> event occurs before the <see cref="System.Windows.Forms.DataGridView.CellBeginEdit" /> event.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellEnter
		{
			get
			{
				// This fires before CellBeginEdit for the same cell, so subscribers to both see
				// the enter first.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellEnter += x,
					x => _data.CellEnter -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ErrorText" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellErrorTextChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellErrorTextChanged += x,
					x => _data.CellErrorTextChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the error text for a cell is needed.
		/// </summary>
		public IObservable<DataGridViewCellErrorTextNeededEventArgs> CellErrorTextNeeded
		{
			get
			{
				// ErrorText is read back from the args once the handler returns.
				return Observable.FromEvent<DataGridViewCellErrorTextNeededEventHandler, DataGridViewCellErrorTextNeededEventArgs>
				(
					eventHandler => new DataGridViewCellErrorTextNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellErrorTextNeeded += x,
					x => _data.CellErrorTextNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of a cell needs to be formatted for display, such as when the value needs to be localized.
		/// </summary>
		public IObservable<DataGridViewCellFormattingEventArgs> CellFormatting
		{
			get
			{
				// Value and FormattingApplied are read back by the grid as soon as the handler
				// returns. Formatting has to happen synchronously in the subscriber.
				return Observable.FromEvent<DataGridViewCellFormattingEventHandler, DataGridViewCellFormattingEventArgs>
				(
					eventHandler => new DataGridViewCellFormattingEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellFormatting += x,
					x => _data.CellFormatting -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell loses input focus and is no longer the current cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellLeave
		{
			get
			{
				// The current cell is still the old one while this fires.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellLeave += x,
					x => _data.CellLeave -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse is clicked over a cell.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> CellMouseClick
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseClick += x,
					x => _data.CellMouseClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse is double-clicked over a cell.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> CellMouseDoubleClick
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseDoubleClick += x,
					x => _data.CellMouseDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse button is held down over a cell.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> CellMouseDown
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseDown += x,
					x => _data.CellMouseDown -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse pointer enters a cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellMouseEnter
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseEnter += x,
					x => _data.CellMouseEnter -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse pointer leaves the area of a cell.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellMouseLeave
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseLeave += x,
					x => _data.CellMouseLeave -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse pointer moves over a cell.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> CellMouseMove
		{
			get
			{
				// This fires for every mouse move over a cell. Throttle or sample the stream
				// before doing expensive work in a subscriber.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseMove += x,
					x => _data.CellMouseMove -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the mouse button is released over a cell.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> CellMouseUp
		{
			get
			{
				// Row or column index -1 marks a header cell.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellMouseUp += x,
					x => _data.CellMouseUp -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell needs to be repainted.
		/// </summary>
		public IObservable<DataGridViewCellPaintingEventArgs> CellPainting
		{
			get
			{
				// The Graphics object in the args is only usable during this call. Setting Handled
				// tells the grid to skip its own painting of the cell. Do not buffer or delay
				// these args.
				return Observable.FromEvent<DataGridViewCellPaintingEventHandler, DataGridViewCellPaintingEventArgs>
				(
					eventHandler => new DataGridViewCellPaintingEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellPainting += x,
					x => _data.CellPainting -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell leaves edit mode and its value has been modified.
		/// </summary>
		public IObservable<DataGridViewCellParsingEventArgs> CellParsing
		{
			get
			{
				// ParsingApplied and Value are read back when the event returns. If they are set
				// late, the grid falls back to its own parsing.
				return Observable.FromEvent<DataGridViewCellParsingEventHandler, DataGridViewCellParsingEventArgs>
				(
					eventHandler => new DataGridViewCellParsingEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellParsing += x,
					x => _data.CellParsing -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="State" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewCellStateChangedEventArgs> CellStateChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellStateChangedEventHandler, DataGridViewCellStateChangedEventArgs>
				(
					eventHandler => new DataGridViewCellStateChangedEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellStateChanged += x,
					x => _data.CellStateChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell's <see cref="Style" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellStyleChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellStyleChanged += x,
					x => _data.CellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when one of the values of a cell style changes.
		/// </summary>
		public IObservable<DataGridViewCellStyleContentChangedEventArgs> CellStyleContentChanged
		{
			get
			{
				// This is raised for any style change reaching the grid, so expect it often during
				// bulk styling.
				return Observable.FromEvent<DataGridViewCellStyleContentChangedEventHandler, DataGridViewCellStyleContentChangedEventArgs>
				(
					eventHandler => new DataGridViewCellStyleContentChangedEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellStyleContentChanged += x,
					x => _data.CellStyleContentChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="ToolTipText" /> property changes.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellToolTipTextChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellToolTipTextChanged += x,
					x => _data.CellToolTipTextChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the cell's tooltip text is needed.
		/// </summary>
		public IObservable<DataGridViewCellToolTipTextNeededEventArgs> CellToolTipTextNeeded
		{
			get
			{
				// ToolTipText on the args is read back right after the handler runs.
				return Observable.FromEvent<DataGridViewCellToolTipTextNeededEventHandler, DataGridViewCellToolTipTextNeededEventArgs>
				(
					eventHandler => new DataGridViewCellToolTipTextNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellToolTipTextNeeded += x,
					x => _data.CellToolTipTextNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the cell has finished validating.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellValidated
		{
			get
			{
				// This fires after CellValidating and only when that event was not cancelled.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellValidated += x,
					x => _data.CellValidated -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell is in edit mode and validating.
		/// </summary>
		public IObservable<DataGridViewCellValidatingEventArgs> CellValidating
		{
			get
			{
				// Cancel is read by the grid as soon as this event returns. Only a synchronous
				// subscriber can keep the cell from losing focus.
				return Observable.FromEvent<DataGridViewCellValidatingEventHandler, DataGridViewCellValidatingEventArgs>
				(
					eventHandler => new DataGridViewCellValidatingEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellValidating += x,
					x => _data.CellValidating -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the selected <see cref="DataGridViewCell" /> has changed.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> CellValueChanged
		{
			get
			{
				// When a check box cell is toggled, this may not fire until the edit is committed.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellValueChanged += x,
					x => _data.CellValueChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of a cell is needed for display or printing.
		/// </summary>
		public IObservable<DataGridViewCellValueEventArgs> CellValueNeeded
		{
			get
			{
				// In virtual mode the grid reads Value right after this event. A subscriber must
				// set it synchronously, or the cell shows nothing.
				return Observable.FromEvent<DataGridViewCellValueEventHandler, DataGridViewCellValueEventArgs>
				(
					eventHandler => new DataGridViewCellValueEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellValueNeeded += x,
					x => _data.CellValueNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell value has been entered by the user.
		/// </summary>
		public IObservable<DataGridViewCellValueEventArgs> CellValuePushed
		{
			get
			{
				// The pushed value is only valid while the event is being raised. Buffering the
				// args and reading them later may observe a different state of the grid.
				return Observable.FromEvent<DataGridViewCellValueEventHandler, DataGridViewCellValueEventArgs>
				(
					eventHandler => new DataGridViewCellValueEventHandler((sender, e) => eventHandler(e)),
					x => _data.CellValuePushed += x,
					x => _data.CellValuePushed -= x
					);
			}
		}


		/// <summary>
		/// Occurs when a column is added to the control.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnAdded
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnAdded += x,
					x => _data.ColumnAdded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.ContextMenuStrip" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnContextMenuStripChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnContextMenuStripChanged += x,
					x => _data.ColumnContextMenuStripChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.DataPropertyName" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnDataPropertyNameChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnDataPropertyNameChanged += x,
					x => _data.ColumnDataPropertyNameChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.DefaultCellStyle" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnDefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnDefaultCellStyleChanged += x,
					x => _data.ColumnDefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.DisplayIndex" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnDisplayIndexChanged
		{
			get
			{
				// Changing one DisplayIndex shifts the others, so this fires once per affected
				// column.
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnDisplayIndexChanged += x,
					x => _data.ColumnDisplayIndexChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the divider to the left of a column header is double-clicked.
		/// </summary>
		public IObservable<DataGridViewColumnDividerDoubleClickEventArgs> ColumnDividerDoubleClick
		{
			get
			{
				// Setting Handled on the args stops the grid from auto-sizing the column.
				return Observable.FromEvent<DataGridViewColumnDividerDoubleClickEventHandler, DataGridViewColumnDividerDoubleClickEventArgs>
				(
					eventHandler => new DataGridViewColumnDividerDoubleClickEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnDividerDoubleClick += x,
					x => _data.ColumnDividerDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.DividerWidth" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnDividerWidthChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnDividerWidthChanged += x,
					x => _data.ColumnDividerWidthChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a <see cref="DataGridViewColumn.HeaderCell" /> type has been changed.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnHeaderCellChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeaderCellChanged += x,
					x => _data.ColumnHeaderCellChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when any portion of the column header is clicked.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> ColumnHeaderMouseClick
		{
			get
			{
				// A click on the column header is followed by a sort when SortMode allows it.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeaderMouseClick += x,
					x => _data.ColumnHeaderMouseClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when any portion of the column header is double-clicked.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> ColumnHeaderMouseDoubleClick
		{
			get
			{
				// The args include the clicked column index.
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeaderMouseDoubleClick += x,
					x => _data.ColumnHeaderMouseDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ColumnHeadersBorderStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> ColumnHeadersBorderStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeadersBorderStyleChanged += x,
					x => _data.ColumnHeadersBorderStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ColumnHeadersDefaultCellStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> ColumnHeadersDefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeadersDefaultCellStyleChanged += x,
					x => _data.ColumnHeadersDefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ColumnHeadersHeight" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> ColumnHeadersHeightChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeadersHeightChanged += x,
					x => _data.ColumnHeadersHeightChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ColumnHeadersHeightSizeMode" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewAutoSizeModeEventArgs> ColumnHeadersHeightSizeModeChanged
		{
			get
			{
				// The args say whether the previous mode was automatic.
				return Observable.FromEvent<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>
				(
					eventHandler => new DataGridViewAutoSizeModeEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnHeadersHeightSizeModeChanged += x,
					x => _data.ColumnHeadersHeightSizeModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.MinimumWidth" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnMinimumWidthChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnMinimumWidthChanged += x,
					x => _data.ColumnMinimumWidthChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.Name" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnNameChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnNameChanged += x,
					x => _data.ColumnNameChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a <see cref="DataGridViewColumn" /> is removed from the control.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnRemoved
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnRemoved += x,
					x => _data.ColumnRemoved -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="System.Windows.Forms.DataGridViewColumn.SortMode" /> value has changed.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnSortModeChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnSortModeChanged += x,
					x => _data.ColumnSortModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.State" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnStateChangedEventArgs> ColumnStateChanged
		{
			get
			{
				// The args name the column and which state flag changed.
				return Observable.FromEvent<DataGridViewColumnStateChangedEventHandler, DataGridViewColumnStateChangedEventArgs>
				(
					eventHandler => new DataGridViewColumnStateChangedEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnStateChanged += x,
					x => _data.ColumnStateChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DataGridViewColumn.ToolTipText" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnToolTipTextChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnToolTipTextChanged += x,
					x => _data.ColumnToolTipTextChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Width" /> property value of a column has changed, either through a programmatic change or through a user action.
		/// </summary>
		public IObservable<DataGridViewColumnEventArgs> ColumnWidthChanged
		{
			get
			{
				// This fires for both user and programmatic resizes, so code that sets widths here
				// can re-trigger it.
				return Observable.FromEvent<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>
				(
					eventHandler => new DataGridViewColumnEventHandler((sender, e) => eventHandler(e)),
					x => _data.ColumnWidthChanged += x,
					x => _data.ColumnWidthChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="System.Windows.Forms.DataGridView.CurrentCell" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> CurrentCellChanged
		{
			get
			{
				// Like SelectionChanged, this can fire more than once for one move, and
				// CurrentCell may be null while it fires.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.CurrentCellChanged += x,
					x => _data.CurrentCellChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="IsCurrentCellDirty" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> CurrentCellDirtyStateChanged
		{
			get
			{
				// This is the point at which a subscriber can commit the edit before the cell is
				// left. It has to happen synchronously.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.CurrentCellDirtyStateChanged += x,
					x => _data.CurrentCellDirtyStateChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs after a data-binding operation has finished.
		/// </summary>
		public IObservable<DataGridViewBindingCompleteEventArgs> DataBindingComplete
		{
			get
			{
				// This can fire several times for a single binding change. Each firing reaches
				// every subscriber.
				return Observable.FromEvent<DataGridViewBindingCompleteEventHandler, DataGridViewBindingCompleteEventArgs>
				(
					eventHandler => new DataGridViewBindingCompleteEventHandler((sender, e) => eventHandler(e)),
					x => _data.DataBindingComplete += x,
					x => _data.DataBindingComplete -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a data parsing error is encountered by the control.
		/// </summary>
		public IObservable<DataGridViewDataErrorEventArgs> DataError
		{
			get
			{
				// ThrowException and Cancel are read by the grid after this event. When no handler
				// is attached, the grid shows its default error dialog instead. A live
				// subscription therefore suppresses that dialog.
				return Observable.FromEvent<DataGridViewDataErrorEventHandler, DataGridViewDataErrorEventArgs>
				(
					eventHandler => new DataGridViewDataErrorEventHandler((sender, e) => eventHandler(e)),
					x => _data.DataError += x,
					x => _data.DataError -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="DataMember" /> property changes.
		/// </summary>
		public IObservable<EventArgs> DataMemberChanged
		{
			get
			{
				// Binding may also raise DataSourceChanged and DataBindingComplete for the same
				// change.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.DataMemberChanged += x,
					x => _data.DataMemberChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the DataSource property changes.
		/// </summary>
		public IObservable<EventArgs> DataSourceChanged
		{
			get
			{
				// Binding completion is signalled separately, by DataBindingComplete.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.DataSourceChanged += x,
					x => _data.DataSourceChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="DefaultCellStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> DefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.DefaultCellStyleChanged += x,
					x => _data.DefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the control needs default values for a new row to display in the "new row" area.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> DefaultValuesNeeded
		{
			get
			{
				// Row values have to be set on the args row before the handler returns. After that
				// the new row is already shown.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.DefaultValuesNeeded += x,
					x => _data.DefaultValuesNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a cell is entering edit mode.
		/// </summary>
		public IObservable<DataGridViewEditingControlShowingEventArgs> EditingControlShowing
		{
			get
			{
				// The editing control in the args may be reused for later edits. Handlers attached
				// to it here stay attached unless they are removed.
				return Observable.FromEvent<DataGridViewEditingControlShowingEventHandler, DataGridViewEditingControlShowingEventArgs>
				(
					eventHandler => new DataGridViewEditingControlShowingEventHandler((sender, e) => eventHandler(e)),
					x => _data.EditingControlShowing += x,
					x => _data.EditingControlShowing -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="EditMode" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> EditModeChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.EditModeChanged += x,
					x => _data.EditModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="Font" /> property changes.
		/// </summary>
		public IObservable<EventArgs> FontChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.FontChanged += x,
					x => _data.FontChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="ForeColor" /> property changes.
		/// </summary>
		public IObservable<EventArgs> ForeColorChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.ForeColorChanged += x,
					x => _data.ForeColorChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="GridColor" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> GridColorChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.GridColorChanged += x,
					x => _data.GridColorChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="MultiSelect" /> property changes.
		/// </summary>
		public IObservable<EventArgs> MultiSelectChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.MultiSelectChanged += x,
					x => _data.MultiSelectChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a new row is needed to display in the "new row" area.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> NewRowNeeded
		{
			get
			{
				// This event is raised while the new row is being created, so side effects that
				// run late will miss it.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.NewRowNeeded += x,
					x => _data.NewRowNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="Padding" /> property changes.
		/// </summary>
		public IObservable<EventArgs> PaddingChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.PaddingChanged += x,
					x => _data.PaddingChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="ReadOnly" /> property changes.
		/// </summary>
		public IObservable<EventArgs> ReadOnlyChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.ReadOnlyChanged += x,
					x => _data.ReadOnlyChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="ContextMenuStrip" /> property value of the row changes.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowContextMenuStripChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowContextMenuStripChanged += x,
					x => _data.RowContextMenuStripChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a context menu is going to be displayed.
		/// </summary>
		public IObservable<DataGridViewRowContextMenuStripNeededEventArgs> RowContextMenuStripNeeded
		{
			get
			{
				// The menu has to be assigned to the args synchronously. A later assignment has no
				// effect on the menu being shown.
				return Observable.FromEvent<DataGridViewRowContextMenuStripNeededEventHandler, DataGridViewRowContextMenuStripNeededEventArgs>
				(
					eventHandler => new DataGridViewRowContextMenuStripNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowContextMenuStripNeeded += x,
					x => _data.RowContextMenuStripNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's <see cref="DefaultCellStyle" /> property changes.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowDefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowDefaultCellStyleChanged += x,
					x => _data.RowDefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row needs its virtual cells to be checked for their dirty state.
		/// </summary>
		public IObservable<QuestionEventArgs> RowDirtyStateNeeded
		{
			get
			{
				// The grid reads Response from the args after the handler returns. It has to be
				// answered synchronously, not on a later scheduler.
				return Observable.FromEvent<QuestionEventHandler, QuestionEventArgs>
				(
					eventHandler => new QuestionEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowDirtyStateNeeded += x,
					x => _data.RowDirtyStateNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the divider between two rows is double-clicked.
		/// </summary>
		public IObservable<DataGridViewRowDividerDoubleClickEventArgs> RowDividerDoubleClick
		{
			get
			{
				// Setting Handled on the args stops the grid from auto-sizing the row.
				return Observable.FromEvent<DataGridViewRowDividerDoubleClickEventHandler, DataGridViewRowDividerDoubleClickEventArgs>
				(
					eventHandler => new DataGridViewRowDividerDoubleClickEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowDividerDoubleClick += x,
					x => _data.RowDividerDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a change is made to a row divider's <see cref="DividerHeight" /> property value.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowDividerHeightChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowDividerHeightChanged += x,
					x => _data.RowDividerHeightChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row receives input focus but before it becomes the current row.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> RowEnter
		{
			get
			{
				// This fires before the row becomes current, so CurrentRow still refers to the
				// previous row.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowEnter += x,
					x => _data.RowEnter -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a change is made to a row's <see cref="ErrorText" /> property value.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowErrorTextChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowErrorTextChanged += x,
					x => _data.RowErrorTextChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's <see cref="ErrorText" /> property value is needed.
		/// </summary>
		public IObservable<DataGridViewRowErrorTextNeededEventArgs> RowErrorTextNeeded
		{
			get
			{
				// ErrorText on the args is consumed right after the handler, so it must be set
				// synchronously.
				return Observable.FromEvent<DataGridViewRowErrorTextNeededEventHandler, DataGridViewRowErrorTextNeededEventArgs>
				(
					eventHandler => new DataGridViewRowErrorTextNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowErrorTextNeeded += x,
					x => _data.RowErrorTextNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="HeaderCell" /> is changed.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowHeaderCellChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeaderCellChanged += x,
					x => _data.RowHeaderCellChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when any cell in the row header is clicked.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> RowHeaderMouseClick
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeaderMouseClick += x,
					x => _data.RowHeaderMouseClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when any cell in the row header is double-clicked.
		/// </summary>
		public IObservable<DataGridViewCellMouseEventArgs> RowHeaderMouseDoubleClick
		{
			get
			{
				return Observable.FromEvent<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>
				(
					eventHandler => new DataGridViewCellMouseEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeaderMouseDoubleClick += x,
					x => _data.RowHeaderMouseDoubleClick -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="RowHeadersBorderStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> RowHeadersBorderStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeadersBorderStyleChanged += x,
					x => _data.RowHeadersBorderStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="RowHeadersDefaultCellStyle" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> RowHeadersDefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeadersDefaultCellStyleChanged += x,
					x => _data.RowHeadersDefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="RowHeadersWidth" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> RowHeadersWidthChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeadersWidthChanged += x,
					x => _data.RowHeadersWidthChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="RowHeadersWidthSizeMode" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewAutoSizeModeEventArgs> RowHeadersWidthSizeModeChanged
		{
			get
			{
				// The args say whether the previous mode was automatic.
				return Observable.FromEvent<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>
				(
					eventHandler => new DataGridViewAutoSizeModeEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeadersWidthSizeModeChanged += x,
					x => _data.RowHeadersWidthSizeModeChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's <see cref="Height" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowHeightChanged
		{
			get
			{
				// Setting Height in a subscriber raises this event again.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeightChanged += x,
					x => _data.RowHeightChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's <see cref="Height" />, <see cref="MinimumHeight" />, <see cref="Visible" />, and <see cref="DividerHeight" /> property values are needed.
		/// </summary>
		public IObservable<DataGridViewRowHeightInfoNeededEventArgs> RowHeightInfoNeeded
		{
			get
			{
				// Height, MinimumHeight and the other values on the args are read back after the
				// handler. They must be filled synchronously.
				return Observable.FromEvent<DataGridViewRowHeightInfoNeededEventHandler, DataGridViewRowHeightInfoNeededEventArgs>
				(
					eventHandler => new DataGridViewRowHeightInfoNeededEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeightInfoNeeded += x,
					x => _data.RowHeightInfoNeeded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's height, visibility, and minimum height values are pushed onto the control.
		/// </summary>
		public IObservable<DataGridViewRowHeightInfoPushedEventArgs> RowHeightInfoPushed
		{
			get
			{
				// The pushed values are valid only during the event.
				return Observable.FromEvent<DataGridViewRowHeightInfoPushedEventHandler, DataGridViewRowHeightInfoPushedEventArgs>
				(
					eventHandler => new DataGridViewRowHeightInfoPushedEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowHeightInfoPushed += x,
					x => _data.RowHeightInfoPushed -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row loses input focus and is no longer the current row.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> RowLeave
		{
			get
			{
				// The row is still current while this fires.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowLeave += x,
					x => _data.RowLeave -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="MinimumHeight" /> property value changes.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowMinimumHeightChanged
		{
			get
			{
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowMinimumHeightChanged += x,
					x => _data.RowMinimumHeightChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs after a row and its cells have been painted.
		/// </summary>
		public IObservable<DataGridViewRowPostPaintEventArgs> RowPostPaint
		{
			get
			{
				// The Graphics object in the args is only valid inside the handler, so drawing has
				// to happen synchronously.
				return Observable.FromEvent<DataGridViewRowPostPaintEventHandler, DataGridViewRowPostPaintEventArgs>
				(
					eventHandler => new DataGridViewRowPostPaintEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowPostPaint += x,
					x => _data.RowPostPaint -= x
					);
			}
		}

		/// <summary>
		/// Occurs before a row and its cells are painted.
		/// </summary>
		public IObservable<DataGridViewRowPrePaintEventArgs> RowPrePaint
		{
			get
			{
				// Handled and PaintParts are read back when the handler returns. The Graphics
				// object must not be used after that.
				return Observable.FromEvent<DataGridViewRowPrePaintEventHandler, DataGridViewRowPrePaintEventArgs>
				(
					eventHandler => new DataGridViewRowPrePaintEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowPrePaint += x,
					x => _data.RowPrePaint -= x
					);
			}
		}

		/// <summary>
		/// Occurs after one or more rows have been added to the control.
		/// </summary>
		public IObservable<DataGridViewRowsAddedEventArgs> RowsAdded
		{
			get
			{
				// RowIndex and RowCount describe a range. For example, RowIndex 3 with RowCount 2
				// covers rows 3 and 4.
				return Observable.FromEvent<DataGridViewRowsAddedEventHandler, DataGridViewRowsAddedEventArgs>
				(
					eventHandler => new DataGridViewRowsAddedEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowsAdded += x,
					x => _data.RowsAdded -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="System.Windows.Forms.DataGridViewRow.DefaultCellStyle" /> has changed for one or more rows.
		/// </summary>
		public IObservable<EventArgs> RowsDefaultCellStyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.RowsDefaultCellStyleChanged += x,
					x => _data.RowsDefaultCellStyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs after one or more rows have been removed from the control.
		/// </summary>
		public IObservable<DataGridViewRowsRemovedEventArgs> RowsRemoved
		{
			get
			{
				// The range given by RowIndex and RowCount refers to indexes that no longer exist
				// once the rows are removed.
				return Observable.FromEvent<DataGridViewRowsRemovedEventHandler, DataGridViewRowsRemovedEventArgs>
				(
					eventHandler => new DataGridViewRowsRemovedEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowsRemoved += x,
					x => _data.RowsRemoved -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="System.Windows.Forms.DataGridViewRow.State" /> value of one or more rows has changed.
		/// </summary>
		public IObservable<DataGridViewRowStateChangedEventArgs> RowStateChanged
		{
			get
			{
				// The args name the row and which state flag changed.
				return Observable.FromEvent<DataGridViewRowStateChangedEventHandler, DataGridViewRowStateChangedEventArgs>
				(
					eventHandler => new DataGridViewRowStateChangedEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowStateChanged += x,
					x => _data.RowStateChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row is unshared.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> RowUnshared
		{
			get
			{
				// This event may fire often on large grids. Subscribing to it adds work to every
				// unshare.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowUnshared += x,
					x => _data.RowUnshared -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's cells have completed validating.
		/// </summary>
		public IObservable<DataGridViewCellEventArgs> RowValidated
		{
			get
			{
				// This fires only after RowValidating was not cancelled.
				return Observable.FromEvent<DataGridViewCellEventHandler, DataGridViewCellEventArgs>
				(
					eventHandler => new DataGridViewCellEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowValidated += x,
					x => _data.RowValidated -= x
					);
			}
		}

		/// <summary>
		/// Occurs when a row's cells are being validated.
		/// </summary>
		public IObservable<DataGridViewCellCancelEventArgs> RowValidating
		{
			get
			{
				// Cancel keeps the current row, but only if it is set before the handler returns.
				// Observing on another scheduler makes the cancel ineffective.
				return Observable.FromEvent<DataGridViewCellCancelEventHandler, DataGridViewCellCancelEventArgs>
				(
					eventHandler => new DataGridViewCellCancelEventHandler((sender, e) => eventHandler(e)),
					x => _data.RowValidating += x,
					x => _data.RowValidating -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user drags or clicks to one of the scroll bars.
		/// </summary>
		public IObservable<ScrollEventArgs> Scroll
		{
			get
			{
				// This is raised repeatedly while the user drags a scroll bar, so downstream work
				// runs for every step.
				return Observable.FromEvent<ScrollEventHandler, ScrollEventArgs>
				(
					eventHandler => new ScrollEventHandler((sender, e) => eventHandler(e)),
					x => _data.Scroll += x,
					x => _data.Scroll -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the selected cells change.
		/// </summary>
		public IObservable<EventArgs> SelectionChanged
		{
			get
			{
				// This can fire several times for one user action, for example while the selection
				// is being cleared and then set again.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.SelectionChanged += x,
					x => _data.SelectionChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when two cell values in the same column are being compared as part of a sorting operation.
		/// </summary>
		public IObservable<DataGridViewSortCompareEventArgs> SortCompare
		{
			get
			{
				// Handled and SortResult must be set synchronously for every comparison. If no
				// subscriber sets Handled, the grid uses its default comparison. This event fires
				// many times per sort, so heavy operators in the pipeline slow sorting directly.
				return Observable.FromEvent<DataGridViewSortCompareEventHandler, DataGridViewSortCompareEventArgs>
				(
					eventHandler => new DataGridViewSortCompareEventHandler((sender, e) => eventHandler(e)),
					x => _data.SortCompare += x,
					x => _data.SortCompare -= x
					);
			}
		}

		/// <summary>
		/// Occurs after sorting is complete.
		/// </summary>
		public IObservable<EventArgs> Sorted
		{
			get
			{
				// This fires once per completed sort, after all SortCompare calls.
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.Sorted += x,
					x => _data.Sorted -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="Style" /> property value changes.
		/// </summary>
		public IObservable<EventArgs> StyleChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.StyleChanged += x,
					x => _data.StyleChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the value of the <see cref="Text" /> property changes.
		/// </summary>
		public IObservable<EventArgs> TextChanged
		{
			get
			{
				return Observable.FromEvent<EventHandler, EventArgs>
				(
					eventHandler => new EventHandler((sender, e) => eventHandler(e)),
					x => _data.TextChanged += x,
					x => _data.TextChanged -= x
					);
			}
		}

		/// <summary>
		/// Occurs after the user adds a row to the control.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> UserAddedRow
		{
			get
			{
				// The args carry the new row that now sits in the new-row position, not the row
				// the user filled in.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.UserAddedRow += x,
					x => _data.UserAddedRow -= x
					);
			}
		}


		/// <summary>
		/// Occurs after the user deletes a row from the control.
		/// </summary>
		public IObservable<DataGridViewRowEventArgs> UserDeletedRow
		{
			get
			{
				// The row in the args has already been removed from the grid.
				return Observable.FromEvent<DataGridViewRowEventHandler, DataGridViewRowEventArgs>
				(
					eventHandler => new DataGridViewRowEventHandler((sender, e) => eventHandler(e)),
					x => _data.UserDeletedRow += x,
					x => _data.UserDeletedRow -= x
					);
			}
		}

		/// <summary>
		/// Occurs when the user is deleting a row, either by clicking the delete button located in the row's header cell or by pressing DEL.
		/// </summary>
		public IObservable<DataGridViewRowCancelEventArgs> UserDeletingRow
		{
			get
			{
				// Cancel stops the deletion only when it is set synchronously. A delayed
				// subscriber sees the args after the row has already been removed.
				return Observable.FromEvent<DataGridViewRowCancelEventHandler, DataGridViewRowCancelEventArgs>
				(
					eventHandler => new DataGridViewRowCancelEventHandler((sender, e) => eventHandler(e)),
					x => _data.UserDeletingRow += x,
					x => _data.UserDeletingRow -= x
					);
			}
		}
	}
}
