/*
 * Turns the events of one DataGridView into Rx observables, so callers can filter, merge and
 * dispose grid notifications with query operators instead of raw += and -= handlers. Every
 * property is built the same way: Observable.FromEventPattern gets an add lambda and a remove
 * lambda that both go through the _this field, then Select drops the sender and passes on only the
 * EventArgs object. The properties are expression-bodied, so each read builds a fresh, lazy
 * observable. Nothing touches the grid until Subscribe runs, and disposing the subscription takes
 * the handler off again. The class derives from ControlEvents and adds grid-specific members on
 * top of it.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Holds no state beyond the grid reference, and every member is a read-only property. One
    /// instance can therefore hand out any number of independent streams over the same grid without
    /// coordinating between them.
    /// </summary>
    public class DataGridViewEvents : ControlEvents
    {
        /// <summary>
        /// The add and remove lambdas read this field, not the property getters. Whatever grid it
        /// holds at Subscribe time is the one observed, and whatever it holds at dispose time is
        /// the one the -= runs against. Keep it unchanged while any subscription is alive, or the
        /// handler stays attached to the first grid.
        /// </summary>
        private DataGridView _this;

        /// <summary>
        /// The first type argument is the delegate type the grid event declares and the second is
        /// its argument type; both must match the event exactly for the += lambda to compile.
        /// Select(x =&gt; x.EventArgs) discards EventPattern's Sender, so a subscriber that needs
        /// the grid has to capture it some other way.
        /// </summary>
        public IObservable<EventArgs> AllowUserToAddRowsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AllowUserToAddRowsChanged += x,
                    x => _this.AllowUserToAddRowsChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// FromEventPattern only ever sends OnNext, so this stream, like every other here, never
        /// completes by itself. A subscription that is never disposed keeps its handler on the
        /// grid, and through it keeps the observer reachable for as long as the grid lives.
        /// </summary>
        public IObservable<EventArgs> AllowUserToDeleteRowsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AllowUserToDeleteRowsChanged += x,
                    x => _this.AllowUserToDeleteRowsChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Events raised before Subscribe are not replayed. A subscriber that attaches after the
        /// flag changed sees nothing until the next change, so it should also read the grid's
        /// current value if the starting state matters.
        /// </summary>
        public IObservable<EventArgs> AllowUserToOrderColumnsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AllowUserToOrderColumnsChanged += x,
                    x => _this.AllowUserToOrderColumnsChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Reading this property twice yields two unrelated observables, because the getter builds
        /// a new one on every access. If each of two reads is subscribed once, two separate
        /// handlers are attached, and a single flag change reaches both observers through two
        /// handler calls.
        /// </summary>
        public IObservable<EventArgs> AllowUserToResizeColumnsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AllowUserToResizeColumnsChanged += x,
                    x => _this.AllowUserToResizeColumnsChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> AllowUserToResizeRowsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AllowUserToResizeRowsChanged += x,
                    x => _this.AllowUserToResizeRowsChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Only the fact of a change arrives, as a plain EventArgs with nothing in it. The new
        /// style has to be read from the grid inside the subscriber.
        /// </summary>
        public IObservable<EventArgs> AlternatingRowsDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AlternatingRowsDefaultCellStyleChanged += x,
                    x => _this.AlternatingRowsDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> AutoGenerateColumnsChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.AutoGenerateColumnsChanged += x,
                    x => _this.AutoGenerateColumnsChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Unlike the plain EventArgs streams above, this one keeps the grid's specific argument
        /// type. Subscribers can read the members of DataGridViewAutoSizeColumnsModeEventArgs
        /// directly, with no cast.
        /// </summary>
        public IObservable<DataGridViewAutoSizeColumnsModeEventArgs> AutoSizeColumnsModeChanged =>
            Observable
                .FromEventPattern<DataGridViewAutoSizeColumnsModeEventHandler, DataGridViewAutoSizeColumnsModeEventArgs>(
                    x => _this.AutoSizeColumnsModeChanged += x,
                    x => _this.AutoSizeColumnsModeChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewAutoSizeModeEventArgs> AutoSizeRowsModeChanged =>
            Observable
                .FromEventPattern<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>(
                    x => _this.AutoSizeRowsModeChanged += x,
                    x => _this.AutoSizeRowsModeChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// OnNext runs inside the grid's own event call, on the thread that raised the event. For a
        /// WinForms control that is the thread that owns it, so a subscriber that blocks here also
        /// blocks the grid and its message loop.
        /// </summary>
        public IObservable<EventArgs> BackColorChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.BackColorChanged += x,
                    x => _this.BackColorChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// This is a separate event from BackColorChanged above, so a subscriber that wants any
        /// colour change on the grid needs both streams, for example joined with Merge.
        /// </summary>
        public IObservable<EventArgs> BackgroundColorChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.BackgroundColorChanged += x,
                    x => _this.BackgroundColorChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> BackgroundImageChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.BackgroundImageChanged += x,
                    x => _this.BackgroundImageChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> BackgroundImageLayoutChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.BackgroundImageLayoutChanged += x,
                    x => _this.BackgroundImageLayoutChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> BorderStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.BorderStyleChanged += x,
                    x => _this.BorderStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> CellBorderStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.CellBorderStyleChanged += x,
                    x => _this.CellBorderStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> ColumnHeadersBorderStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.ColumnHeadersBorderStyleChanged += x,
                    x => _this.ColumnHeadersBorderStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> ColumnHeadersDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.ColumnHeadersDefaultCellStyleChanged += x,
                    x => _this.ColumnHeadersDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> ColumnHeadersHeightChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.ColumnHeadersHeightChanged += x,
                    x => _this.ColumnHeadersHeightChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// This and RowHeadersWidthSizeModeChanged share the argument type used by
        /// AutoSizeRowsModeChanged. Code that merges them cannot tell from the args alone which of
        /// the three changed, so it should tag each stream, for example with Select, before
        /// merging.
        /// </summary>
        public IObservable<DataGridViewAutoSizeModeEventArgs> ColumnHeadersHeightSizeModeChanged =>
            Observable
                .FromEventPattern<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>(
                    x => _this.ColumnHeadersHeightSizeModeChanged += x,
                    x => _this.ColumnHeadersHeightSizeModeChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// DataMember and DataSource raise separate events. Code that reacts to rebinding and needs
        /// both values set should listen to both, or wait for DataBindingComplete further down.
        /// </summary>
        public IObservable<EventArgs> DataMemberChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.DataMemberChanged += x,
                    x => _this.DataMemberChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> DataSourceChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.DataSourceChanged += x,
                    x => _this.DataSourceChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> DefaultCellStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.DefaultCellStyleChanged += x,
                    x => _this.DefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Only a plain EventArgs arrives, so the new EditMode must be read from the grid in the
        /// subscriber, at the time OnNext runs.
        /// </summary>
        public IObservable<EventArgs> EditModeChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.EditModeChanged += x,
                    x => _this.EditModeChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> ForeColorChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.ForeColorChanged += x,
                    x => _this.ForeColorChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> FontChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.FontChanged += x,
                    x => _this.FontChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> GridColorChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.GridColorChanged += x,
                    x => _this.GridColorChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// No argument data comes with the change. A subscriber that caches the selection should
        /// re-read it from the grid here, because a switch from multi-select to single-select can
        /// shrink the current selection.
        /// </summary>
        public IObservable<EventArgs> MultiSelectChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.MultiSelectChanged += x,
                    x => _this.MultiSelectChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> PaddingChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.PaddingChanged += x,
                    x => _this.PaddingChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> ReadOnlyChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.ReadOnlyChanged += x,
                    x => _this.ReadOnlyChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> RowHeadersBorderStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.RowHeadersBorderStyleChanged += x,
                    x => _this.RowHeadersBorderStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> RowHeadersDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.RowHeadersDefaultCellStyleChanged += x,
                    x => _this.RowHeadersDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> RowHeadersWidthChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.RowHeadersWidthChanged += x,
                    x => _this.RowHeadersWidthChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewAutoSizeModeEventArgs> RowHeadersWidthSizeModeChanged =>
            Observable
                .FromEventPattern<DataGridViewAutoSizeModeEventHandler, DataGridViewAutoSizeModeEventArgs>(
                    x => _this.RowHeadersWidthSizeModeChanged += x,
                    x => _this.RowHeadersWidthSizeModeChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> RowsDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.RowsDefaultCellStyleChanged += x,
                    x => _this.RowsDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Like every stream here, this one is hot: each subscriber only gets text changes that
        /// happen after its own Subscribe call, and late subscribers do not see the current text.
        /// </summary>
        public IObservable<EventArgs> TextChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.TextChanged += x,
                    x => _this.TextChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// This arrives per column, and the grid also carries the grid-wide
        /// AutoSizeColumnsModeChanged stream above. A column whose own mode changes raises only
        /// this one.
        /// </summary>
        public IObservable<DataGridViewAutoSizeColumnModeEventArgs> AutoSizeColumnModeChanged =>
            Observable
                .FromEventPattern<DataGridViewAutoSizeColumnModeEventHandler, DataGridViewAutoSizeColumnModeEventArgs>(
                    x => _this.AutoSizeColumnModeChanged += x,
                    x => _this.AutoSizeColumnModeChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The QuestionEventArgs object is the same instance the grid reads once its handlers
        /// return. A subscriber must set Response synchronously inside OnNext; with an ObserveOn
        /// hop in between, the grid goes on before the answer is written.
        /// </summary>
        public IObservable<QuestionEventArgs> CancelRowEdit =>
            Observable
                .FromEventPattern<QuestionEventHandler, QuestionEventArgs>(
                    x => _this.CancelRowEdit += x,
                    x => _this.CancelRowEdit -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Setting Cancel to true on the passed args inside OnNext stops the edit from starting,
        /// because the value reaches the observer during the event call. That only holds while no
        /// ObserveOn or other asynchronous step sits between this stream and the code that sets it.
        /// </summary>
        public IObservable<DataGridViewCellCancelEventArgs> CellBeginEdit =>
            Observable
                .FromEventPattern<DataGridViewCellCancelEventHandler, DataGridViewCellCancelEventArgs>(
                    x => _this.CellBeginEdit += x,
                    x => _this.CellBeginEdit -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// RowIndex is -1 when a column header was clicked, and ColumnIndex is -1 for a row header.
        /// A subscriber that indexes Rows or Cells should filter those out first, for example with
        /// Where(e =&gt; e.RowIndex &gt;= 0 &amp;&amp; e.ColumnIndex &gt;= 0).
        /// </summary>
        public IObservable<DataGridViewCellEventArgs> CellClick =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellClick += x,
                    x => _this.CellClick -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits only for clicks on the content inside a cell, such as a button or check box drawn
        /// in it. CellClick above emits for any part of the cell, so a click on content can appear
        /// in both streams.
        /// </summary>
        public IObservable<DataGridViewCellEventArgs> CellContentClick =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellContentClick += x,
                    x => _this.CellContentClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellContentDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellContentDoubleClick += x,
                    x => _this.CellContentDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellContextMenuStripChanged =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellContextMenuStripChanged += x,
                    x => _this.CellContextMenuStripChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The grid reads ContextMenuStrip from these args after the handlers return. A subscriber
        /// that supplies a menu has to assign it synchronously in OnNext.
        /// </summary>
        public IObservable<DataGridViewCellContextMenuStripNeededEventArgs> CellContextMenuStripNeeded =>
            Observable
                .FromEventPattern<DataGridViewCellContextMenuStripNeededEventHandler, DataGridViewCellContextMenuStripNeededEventArgs>(
                    x => _this.CellContextMenuStripNeeded += x,
                    x => _this.CellContextMenuStripNeeded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellDoubleClick += x,
                    x => _this.CellDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellEndEdit =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellEndEdit += x,
                    x => _this.CellEndEdit -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellEnter =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellEnter += x,
                    x => _this.CellEnter -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellErrorTextChanged =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellErrorTextChanged += x,
                    x => _this.CellErrorTextChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// ErrorText must be set on the args during OnNext for the grid to show it. Work deferred
        /// through a scheduler lands after the grid has already taken the text.
        /// </summary>
        public IObservable<DataGridViewCellErrorTextNeededEventArgs> CellErrorTextNeeded =>
            Observable
                .FromEventPattern<DataGridViewCellErrorTextNeededEventHandler, DataGridViewCellErrorTextNeededEventArgs>(
                    x => _this.CellErrorTextNeeded += x,
                    x => _this.CellErrorTextNeeded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Raised each time a cell value is formatted for display, which happens during painting,
        /// so it emits many times per redraw. A subscriber that replaces Value should also set
        /// FormattingApplied to true, all synchronously, and should keep its work light.
        /// </summary>
        public IObservable<DataGridViewCellFormattingEventArgs> CellFormatting =>
            Observable
                .FromEventPattern<DataGridViewCellFormattingEventHandler, DataGridViewCellFormattingEventArgs>(
                    x => _this.CellFormatting += x,
                    x => _this.CellFormatting -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellLeave =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellLeave += x,
                    x => _this.CellLeave -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Carries the cell indices and also mouse data such as Button and Location. Those
        /// coordinates are relative to the cell, not to the grid.
        /// </summary>
        public IObservable<DataGridViewCellMouseEventArgs> CellMouseClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.CellMouseClick += x,
                    x => _this.CellMouseClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> CellMouseDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.CellMouseDoubleClick += x,
                    x => _this.CellMouseDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> CellMouseDown =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.CellMouseDown += x,
                    x => _this.CellMouseDown -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellMouseEnter =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellMouseEnter += x,
                    x => _this.CellMouseEnter -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellMouseLeave =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellMouseLeave += x,
                    x => _this.CellMouseLeave -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits on every mouse movement over a cell, which can be dozens of times a second.
        /// Operators such as Throttle or Sample cut the rate, but by default they deliver on a
        /// timer thread, so grid access after them needs a hop back to the UI thread.
        /// </summary>
        public IObservable<DataGridViewCellMouseEventArgs> CellMouseMove =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.CellMouseMove += x,
                    x => _this.CellMouseMove -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> CellMouseUp =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.CellMouseUp += x,
                    x => _this.CellMouseUp -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The Graphics object in these args is valid only while the event call lasts. A subscriber
        /// that draws must do so synchronously in OnNext and set Handled to true, or the grid
        /// paints the cell over the custom drawing.
        /// </summary>
        public IObservable<DataGridViewCellPaintingEventArgs> CellPainting =>
            Observable
                .FromEventPattern<DataGridViewCellPaintingEventHandler, DataGridViewCellPaintingEventArgs>(
                    x => _this.CellPainting += x,
                    x => _this.CellPainting -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// A subscriber that converts the typed text itself assigns Value and sets ParsingApplied
        /// to true during OnNext. Otherwise the grid applies its own parsing after the handlers
        /// return.
        /// </summary>
        public IObservable<DataGridViewCellParsingEventArgs> CellParsing =>
            Observable
                .FromEventPattern<DataGridViewCellParsingEventHandler, DataGridViewCellParsingEventArgs>(
                    x => _this.CellParsing += x,
                    x => _this.CellParsing -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Reports one cell and the single state flag that changed, via Cell and StateChanged. A
        /// selection change across many cells therefore emits once per affected cell.
        /// </summary>
        public IObservable<DataGridViewCellStateChangedEventArgs> CellStateChanged =>
            Observable
                .FromEventPattern<DataGridViewCellStateChangedEventHandler, DataGridViewCellStateChangedEventArgs>(
                    x => _this.CellStateChanged += x,
                    x => _this.CellStateChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellStyleChanged =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellStyleChanged += x,
                    x => _this.CellStyleChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Args tell which cell style changed and whether the change affects preferred size. A
        /// subscriber can use that to skip a re-layout for purely visual changes.
        /// </summary>
        public IObservable<DataGridViewCellStyleContentChangedEventArgs> CellStyleContentChanged =>
            Observable
                .FromEventPattern<DataGridViewCellStyleContentChangedEventHandler, DataGridViewCellStyleContentChangedEventArgs>(
                    x => _this.CellStyleContentChanged += x,
                    x => _this.CellStyleContentChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> CellToolTipTextChanged =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellToolTipTextChanged += x,
                    x => _this.CellToolTipTextChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellToolTipTextNeededEventArgs> CellToolTipTextNeeded =>
            Observable
                .FromEventPattern<DataGridViewCellToolTipTextNeededEventHandler, DataGridViewCellToolTipTextNeededEventArgs>(
                    x => _this.CellToolTipTextNeeded += x,
                    x => _this.CellToolTipTextNeeded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits after CellValidating has passed without being cancelled. Anything that must be
        /// able to reject the value belongs on CellValidating instead.
        /// </summary>
        public IObservable<DataGridViewCellEventArgs> CellValidated =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellValidated += x,
                    x => _this.CellValidated -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// FormattedValue holds the proposed value before it is committed. Setting Cancel to true
        /// during OnNext keeps the user in the cell, and this works only while the stream is
        /// handled synchronously.
        /// </summary>
        public IObservable<DataGridViewCellValidatingEventArgs> CellValidating =>
            Observable
                .FromEventPattern<DataGridViewCellValidatingEventHandler, DataGridViewCellValidatingEventArgs>(
                    x => _this.CellValidating += x,
                    x => _this.CellValidating -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// In a check box column the value is committed when the cell loses focus, not at the
        /// click. This stream therefore lags the click unless CurrentCellDirtyStateChanged commits
        /// the edit early.
        /// </summary>
        public IObservable<DataGridViewCellEventArgs> CellValueChanged =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.CellValueChanged += x,
                    x => _this.CellValueChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Used when the grid runs in virtual mode. The grid reads Value from these args straight
        /// after raising the event, so the subscriber must look up the value for RowIndex and
        /// ColumnIndex and assign it inside OnNext.
        /// </summary>
        public IObservable<DataGridViewCellValueEventArgs> CellValueNeeded =>
            Observable
                .FromEventPattern<DataGridViewCellValueEventHandler, DataGridViewCellValueEventArgs>(
                    x => _this.CellValueNeeded += x,
                    x => _this.CellValueNeeded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The virtual-mode counterpart of CellValueNeeded. Value holds what the user entered, and
        /// the subscriber is expected to store it back into its own data at the given row and
        /// column.
        /// </summary>
        public IObservable<DataGridViewCellValueEventArgs> CellValuePushed =>
            Observable
                .FromEventPattern<DataGridViewCellValueEventHandler, DataGridViewCellValueEventArgs>(
                    x => _this.CellValuePushed += x,
                    x => _this.CellValuePushed -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits once per column, including columns the grid generates itself when it binds. Adding
        /// five columns through a data source yields five values.
        /// </summary>
        public IObservable<DataGridViewColumnEventArgs> ColumnAdded =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnAdded += x,
                    x => _this.ColumnAdded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnContextMenuStripChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnContextMenuStripChanged += x,
                    x => _this.ColumnContextMenuStripChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnDataPropertyNameChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnDataPropertyNameChanged += x,
                    x => _this.ColumnDataPropertyNameChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnDefaultCellStyleChanged += x,
                    x => _this.ColumnDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnDisplayIndexChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnDisplayIndexChanged += x,
                    x => _this.ColumnDisplayIndexChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Setting Handled to true during OnNext stops the grid's built-in response to the divider
        /// double click. It only takes effect when the stream is handled synchronously.
        /// </summary>
        public IObservable<DataGridViewColumnDividerDoubleClickEventArgs> ColumnDividerDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewColumnDividerDoubleClickEventHandler, DataGridViewColumnDividerDoubleClickEventArgs>(
                    x => _this.ColumnDividerDoubleClick += x,
                    x => _this.ColumnDividerDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnDividerWidthChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnDividerWidthChanged += x,
                    x => _this.ColumnDividerWidthChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// ColumnIndex in these args identifies the header that was clicked. A subscriber doing its
        /// own sorting can pass that column to the grid's Sort method from here.
        /// </summary>
        public IObservable<DataGridViewCellMouseEventArgs> ColumnHeaderMouseClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.ColumnHeaderMouseClick += x,
                    x => _this.ColumnHeaderMouseClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> ColumnHeaderMouseDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.ColumnHeaderMouseDoubleClick += x,
                    x => _this.ColumnHeaderMouseDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnHeaderCellChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnHeaderCellChanged += x,
                    x => _this.ColumnHeaderCellChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnMinimumWidthChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnMinimumWidthChanged += x,
                    x => _this.ColumnMinimumWidthChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnNameChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnNameChanged += x,
                    x => _this.ColumnNameChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The column in the args has already left the grid's collection when this fires. Reading
        /// its Index or looking it up through the grid from the subscriber should not be relied on.
        /// </summary>
        public IObservable<DataGridViewColumnEventArgs> ColumnRemoved =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnRemoved += x,
                    x => _this.ColumnRemoved -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnSortModeChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnSortModeChanged += x,
                    x => _this.ColumnSortModeChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnStateChangedEventArgs> ColumnStateChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnStateChangedEventHandler, DataGridViewColumnStateChangedEventArgs>(
                    x => _this.ColumnStateChanged += x,
                    x => _this.ColumnStateChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewColumnEventArgs> ColumnToolTipTextChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnToolTipTextChanged += x,
                    x => _this.ColumnToolTipTextChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits during interactive resizing as well as for changes made from code. A subscriber
        /// that persists widths should combine it with a delay operator instead of writing on every
        /// value.
        /// </summary>
        public IObservable<DataGridViewColumnEventArgs> ColumnWidthChanged =>
            Observable
                .FromEventPattern<DataGridViewColumnEventHandler, DataGridViewColumnEventArgs>(
                    x => _this.ColumnWidthChanged += x,
                    x => _this.ColumnWidthChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Arrives with an empty EventArgs, so the subscriber reads CurrentCell from the grid.
        /// CurrentCell can be null here, for example while rows are cleared.
        /// </summary>
        public IObservable<EventArgs> CurrentCellChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.CurrentCellChanged += x,
                    x => _this.CurrentCellChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// A common use is to call CommitEdit on the grid from the subscriber while
        /// IsCurrentCellDirty is true. That makes a check box toggle reach CellValueChanged at once
        /// instead of when the cell is left.
        /// </summary>
        public IObservable<EventArgs> CurrentCellDirtyStateChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.CurrentCellDirtyStateChanged += x,
                    x => _this.CurrentCellDirtyStateChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits after binding finishes, and it can emit more than once for a single bind.
        /// ListChangedType in the args tells the kinds apart, so filter on it before doing one-time
        /// setup.
        /// </summary>
        public IObservable<DataGridViewBindingCompleteEventArgs> DataBindingComplete =>
            Observable
                .FromEventPattern<DataGridViewBindingCompleteEventHandler, DataGridViewBindingCompleteEventArgs>(
                    x => _this.DataBindingComplete += x,
                    x => _this.DataBindingComplete -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// While a subscription is alive the grid sees a handler on this event, so it will not show
        /// its own error dialog. A subscriber can set ThrowException to true during OnNext to have
        /// Exception rethrown instead.
        /// </summary>
        public IObservable<DataGridViewDataErrorEventArgs> DataError =>
            Observable
                .FromEventPattern<DataGridViewDataErrorEventHandler, DataGridViewDataErrorEventArgs>(
                    x => _this.DataError += x,
                    x => _this.DataError -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits when the user enters the new-row placeholder. Cells set on e.Row inside OnNext
        /// become the initial values the user sees, so this too must be handled synchronously.
        /// </summary>
        public IObservable<DataGridViewRowEventArgs> DefaultValuesNeeded =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.DefaultValuesNeeded += x,
                    x => _this.DefaultValuesNeeded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The editing control in Control is typically reused from one edit to the next. Wiring its
        /// events on every emission stacks duplicate handlers unless the subscriber removes the
        /// earlier ones first.
        /// </summary>
        public IObservable<DataGridViewEditingControlShowingEventArgs> EditingControlShowing =>
            Observable
                .FromEventPattern<DataGridViewEditingControlShowingEventHandler, DataGridViewEditingControlShowingEventArgs>(
                    x => _this.EditingControlShowing += x,
                    x => _this.EditingControlShowing -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Used in virtual mode when the user starts a new row. The subscriber prepares backing
        /// storage for the row, since CellValuePushed will later write into it.
        /// </summary>
        public IObservable<DataGridViewRowEventArgs> NewRowNeeded =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.NewRowNeeded += x,
                    x => _this.NewRowNeeded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowContextMenuStripChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowContextMenuStripChanged += x,
                    x => _this.RowContextMenuStripChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowContextMenuStripNeededEventArgs> RowContextMenuStripNeeded =>
            Observable
                .FromEventPattern<DataGridViewRowContextMenuStripNeededEventHandler, DataGridViewRowContextMenuStripNeededEventArgs>(
                    x => _this.RowContextMenuStripNeeded += x,
                    x => _this.RowContextMenuStripNeeded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowDefaultCellStyleChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowDefaultCellStyleChanged += x,
                    x => _this.RowDefaultCellStyleChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Another QuestionEventArgs stream: the grid asks whether the current row has unsaved
        /// changes and reads Response after the handlers return. The answer therefore has to be set
        /// synchronously.
        /// </summary>
        public IObservable<QuestionEventArgs> RowDirtyStateNeeded =>
            Observable
                .FromEventPattern<QuestionEventHandler, QuestionEventArgs>(
                    x => _this.RowDirtyStateNeeded += x,
                    x => _this.RowDirtyStateNeeded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowDividerDoubleClickEventArgs> RowDividerDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewRowDividerDoubleClickEventHandler, DataGridViewRowDividerDoubleClickEventArgs>(
                    x => _this.RowDividerDoubleClick += x,
                    x => _this.RowDividerDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowDividerHeightChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowDividerHeightChanged += x,
                    x => _this.RowDividerHeightChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Despite the row-level name, the args are DataGridViewCellEventArgs. They carry the
        /// column of the cell being entered, not only the row.
        /// </summary>
        public IObservable<DataGridViewCellEventArgs> RowEnter =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.RowEnter += x,
                    x => _this.RowEnter -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowErrorTextChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowErrorTextChanged += x,
                    x => _this.RowErrorTextChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Like the other Needed streams, the grid pulls ErrorText from the args right after
        /// raising the event. Set it during OnNext for the row in RowIndex.
        /// </summary>
        public IObservable<DataGridViewRowErrorTextNeededEventArgs> RowErrorTextNeeded =>
            Observable
                .FromEventPattern<DataGridViewRowErrorTextNeededEventHandler, DataGridViewRowErrorTextNeededEventArgs>(
                    x => _this.RowErrorTextNeeded += x,
                    x => _this.RowErrorTextNeeded -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> RowHeaderMouseClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.RowHeaderMouseClick += x,
                    x => _this.RowHeaderMouseClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellMouseEventArgs> RowHeaderMouseDoubleClick =>
            Observable
                .FromEventPattern<DataGridViewCellMouseEventHandler, DataGridViewCellMouseEventArgs>(
                    x => _this.RowHeaderMouseDoubleClick += x,
                    x => _this.RowHeaderMouseDoubleClick -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowHeaderCellChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowHeaderCellChanged += x,
                    x => _this.RowHeaderCellChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowHeightChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowHeightChanged += x,
                    x => _this.RowHeightChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// In virtual mode the grid asks here for a row's Height and MinimumHeight. Both values
        /// must be assigned inside OnNext, or the grid keeps what the args already held.
        /// </summary>
        public IObservable<DataGridViewRowHeightInfoNeededEventArgs> RowHeightInfoNeeded =>
            Observable
                .FromEventPattern<DataGridViewRowHeightInfoNeededEventHandler, DataGridViewRowHeightInfoNeededEventArgs>(
                    x => _this.RowHeightInfoNeeded += x,
                    x => _this.RowHeightInfoNeeded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Carries the height the user or code set on a row. Setting Cancel to true keeps the grid
        /// from storing it itself, leaving storage to the subscriber.
        /// </summary>
        public IObservable<DataGridViewRowHeightInfoPushedEventArgs> RowHeightInfoPushed =>
            Observable
                .FromEventPattern<DataGridViewRowHeightInfoPushedEventHandler, DataGridViewRowHeightInfoPushedEventArgs>(
                    x => _this.RowHeightInfoPushed += x,
                    x => _this.RowHeightInfoPushed -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> RowLeave =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.RowLeave += x,
                    x => _this.RowLeave -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> RowMinimumHeightChanged =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowMinimumHeightChanged += x,
                    x => _this.RowMinimumHeightChanged -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowPostPaintEventArgs> RowPostPaint =>
            Observable
                .FromEventPattern<DataGridViewRowPostPaintEventHandler, DataGridViewRowPostPaintEventArgs>(
                    x => _this.RowPostPaint += x,
                    x => _this.RowPostPaint -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// PaintParts in these args picks which parts of the row the grid will still paint. A
        /// subscriber that draws its own background clears that bit synchronously, before the grid
        /// goes on painting.
        /// </summary>
        public IObservable<DataGridViewRowPrePaintEventArgs> RowPrePaint =>
            Observable
                .FromEventPattern<DataGridViewRowPrePaintEventHandler, DataGridViewRowPrePaintEventArgs>(
                    x => _this.RowPrePaint += x,
                    x => _this.RowPrePaint -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// A single value can stand for several rows: RowIndex is the first and RowCount the number
        /// added. RowIndex 5 with RowCount 3 covers rows 5, 6 and 7, so a subscriber handling rows
        /// one by one loops over that range.
        /// </summary>
        public IObservable<DataGridViewRowsAddedEventArgs> RowsAdded =>
            Observable
                .FromEventPattern<DataGridViewRowsAddedEventHandler, DataGridViewRowsAddedEventArgs>(
                    x => _this.RowsAdded += x,
                    x => _this.RowsAdded -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Uses the same RowIndex plus RowCount shape as RowsAdded. The rows are already gone when
        /// it emits, so the indices describe positions that used to exist.
        /// </summary>
        public IObservable<DataGridViewRowsRemovedEventArgs> RowsRemoved =>
            Observable
                .FromEventPattern<DataGridViewRowsRemovedEventHandler, DataGridViewRowsRemovedEventArgs>(
                    x => _this.RowsRemoved += x,
                    x => _this.RowsRemoved -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowStateChangedEventArgs> RowStateChanged =>
            Observable
                .FromEventPattern<DataGridViewRowStateChangedEventHandler, DataGridViewRowStateChangedEventArgs>(
                    x => _this.RowStateChanged += x,
                    x => _this.RowStateChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Indexing into Rows from a subscriber to another row event can itself unshare a row. That
        /// can make this stream emit during that very handler.
        /// </summary>
        public IObservable<DataGridViewRowEventArgs> RowUnshared =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.RowUnshared += x,
                    x => _this.RowUnshared -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewCellEventArgs> RowValidated =>
            Observable
                .FromEventPattern<DataGridViewCellEventHandler, DataGridViewCellEventArgs>(
                    x => _this.RowValidated += x,
                    x => _this.RowValidated -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Setting Cancel to true during OnNext keeps the user on the current row. A subscriber
        /// that does asynchronous checks cannot block leaving the row this way.
        /// </summary>
        public IObservable<DataGridViewCellCancelEventArgs> RowValidating =>
            Observable
                .FromEventPattern<DataGridViewCellCancelEventHandler, DataGridViewCellCancelEventArgs>(
                    x => _this.RowValidating += x,
                    x => _this.RowValidating -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// ScrollOrientation tells whether the horizontal or vertical bar moved. A subscriber that
        /// cares about only one of them filters with Where on that member.
        /// </summary>
        public IObservable<ScrollEventArgs> Scroll =>
            Observable
                .FromEventPattern<ScrollEventHandler, ScrollEventArgs>(
                    x => _this.Scroll += x,
                    x => _this.Scroll -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> SelectionChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.SelectionChanged += x,
                    x => _this.SelectionChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits only when the grid sorts its own rows, not a bound source. Set SortResult and
        /// Handled to true synchronously; for example, parsing "9" and "10" as numbers yields a
        /// negative result, while ordinal text comparison puts "10" first.
        /// </summary>
        public IObservable<DataGridViewSortCompareEventArgs> SortCompare =>
            Observable
                .FromEventPattern<DataGridViewSortCompareEventHandler, DataGridViewSortCompareEventArgs>(
                    x => _this.SortCompare += x,
                    x => _this.SortCompare -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits after the sort has finished and rows have moved. Row indices stored before the
        /// sort no longer point at the same data.
        /// </summary>
        public IObservable<EventArgs> Sorted =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.Sorted += x,
                    x => _this.Sorted -= x)
                .Select(x => x.EventArgs);

        public IObservable<EventArgs> StyleChanged =>
            Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    x => _this.StyleChanged += x,
                    x => _this.StyleChanged -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// Emits when the user turns the new-row placeholder into a real row. e.Row here is the
        /// placeholder that follows, not the row just committed.
        /// </summary>
        public IObservable<DataGridViewRowEventArgs> UserAddedRow =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.UserAddedRow += x,
                    x => _this.UserAddedRow -= x)
                .Select(x => x.EventArgs);

        public IObservable<DataGridViewRowEventArgs> UserDeletedRow =>
            Observable
                .FromEventPattern<DataGridViewRowEventHandler, DataGridViewRowEventArgs>(
                    x => _this.UserDeletedRow += x,
                    x => _this.UserDeletedRow -= x)
                .Select(x => x.EventArgs);

        /// <summary>
        /// The last chance to keep a user delete: setting Cancel to true during OnNext stops e.Row
        /// from being removed. After that, UserDeletedRow and RowsRemoved follow.
        /// </summary>
        public IObservable<DataGridViewRowCancelEventArgs> UserDeletingRow =>
            Observable
                .FromEventPattern<DataGridViewRowCancelEventHandler, DataGridViewRowCancelEventArgs>(
                    x => _this.UserDeletingRow += x,
                    x => _this.UserDeletingRow -= x)
                .Select(x => x.EventArgs);
    }
}
