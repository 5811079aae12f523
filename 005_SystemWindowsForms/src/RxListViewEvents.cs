/*
 * Exposes a ListView's events as IObservable streams. Each property getter wraps one event with
 * Observable.FromEventPattern: its add lambda attaches a handler to the stored ListView when an
 * observer subscribes, and its remove lambda detaches it when that subscription is disposed.
 * Select then drops the sender so only the event args reach observers. Getters keep no state of
 * their own, so each access builds a fresh observable and no handler is attached to the ListView
 * until something subscribes.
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
    /// Passes the ListView to RxControlEvents and adds streams for events declared on ListView,
    /// such as ColumnClick and the virtual-mode events.
    /// </summary>
    public class RxListViewEvents : RxControlEvents
    {
        /// <summary>
        /// Typed as ListView rather than Control so the lambdas below can reach ListView-only
        /// events; it is read only inside those lambdas, at subscribe and dispose time.
        /// </summary>
        private ListView _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxListViewEvents"/> class.
        /// </summary>
        /// <param name="data">The ListView.</param>
        public RxListViewEvents(ListView data)
            : base(data)
        {
            // Nothing here checks for null: with a null ListView, reading a property still
            // succeeds because FromEventPattern defers the add lambda, and the
            // NullReferenceException appears on Subscribe instead.
            _this = data;
        }
    
                /// <summary>
                /// Calling Observable.Select as a static method is the same operator as the .Select
                /// extension; the sender is discarded, so observers learn nothing about the raising
                /// control beyond the args.
                /// </summary>
                public IObservable<EventArgs> BackgroundImageLayoutChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.BackgroundImageLayoutChanged += x,
                                                 x => _this.BackgroundImageLayoutChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Like every getter here, this returns a new observable on each access, so two
                /// separate reads that are both subscribed attach two handlers to the same event.
                /// </summary>
                public IObservable<EventArgs> RightToLeftLayoutChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.RightToLeftLayoutChanged += x,
                                                 x => _this.RightToLeftLayoutChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> TextChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.TextChanged += x,
                                                 x => _this.TextChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// The args object is passed through unchanged, so a CancelEdit set by an observer
                /// during OnNext is set on the very object the ListView raised.
                /// </summary>
                public IObservable<LabelEditEventArgs> AfterLabelEdit { get {
                return  Observable.Select( Observable.FromEventPattern<LabelEditEventHandler, LabelEditEventArgs>(
                                                 x => _this.AfterLabelEdit += x,
                                                 x => _this.AfterLabelEdit -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Uses the same pass-through as AfterLabelEdit, letting an observer refuse an edit
                /// before it begins by setting CancelEdit.
                /// </summary>
                public IObservable<LabelEditEventArgs> BeforeLabelEdit { get {
                return  Observable.Select( Observable.FromEventPattern<LabelEditEventHandler, LabelEditEventArgs>(
                                                 x => _this.BeforeLabelEdit += x,
                                                 x => _this.BeforeLabelEdit -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// The args give an inclusive StartIndex and EndIndex; for example, rows 20 through
                /// 39 arriving together describe twenty items that can be prepared before they are
                /// shown.
                /// </summary>
                public IObservable<CacheVirtualItemsEventArgs> CacheVirtualItems { get {
                return  Observable.Select( Observable.FromEventPattern<CacheVirtualItemsEventHandler, CacheVirtualItemsEventArgs>(
                                                 x => _this.CacheVirtualItems += x,
                                                 x => _this.CacheVirtualItems -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Column is the zero-based index of the clicked header, so clicking the third
                /// column yields 2.
                /// </summary>
                public IObservable<ColumnClickEventArgs> ColumnClick { get {
                return  Observable.Select( Observable.FromEventPattern<ColumnClickEventHandler, ColumnClickEventArgs>(
                                                 x => _this.ColumnClick += x,
                                                 x => _this.ColumnClick -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<ColumnReorderedEventArgs> ColumnReordered { get {
                return  Observable.Select( Observable.FromEventPattern<ColumnReorderedEventHandler, ColumnReorderedEventArgs>(
                                                 x => _this.ColumnReordered += x,
                                                 x => _this.ColumnReordered -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Raised after a resize completes; use ColumnWidthChanging below to see or stop
                /// the change while it is happening.
                /// </summary>
                public IObservable<ColumnWidthChangedEventArgs> ColumnWidthChanged { get {
                return  Observable.Select( Observable.FromEventPattern<ColumnWidthChangedEventHandler, ColumnWidthChangedEventArgs>(
                                                 x => _this.ColumnWidthChanged += x,
                                                 x => _this.ColumnWidthChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// The args carry NewWidth and Cancel; setting Cancel in an observer acts on the
                /// object the ListView raised.
                /// </summary>
                public IObservable<ColumnWidthChangingEventArgs> ColumnWidthChanging { get {
                return  Observable.Select( Observable.FromEventPattern<ColumnWidthChangingEventHandler, ColumnWidthChangingEventArgs>(
                                                 x => _this.ColumnWidthChanging += x,
                                                 x => _this.ColumnWidthChanging -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// This stream and the two below are raised only when the ListView's OwnerDraw is
                /// true; setting DrawDefault on the args asks the control to draw that part itself.
                /// </summary>
                public IObservable<DrawListViewColumnHeaderEventArgs> DrawColumnHeader { get {
                return  Observable.Select( Observable.FromEventPattern<DrawListViewColumnHeaderEventHandler, DrawListViewColumnHeaderEventArgs>(
                                                 x => _this.DrawColumnHeader += x,
                                                 x => _this.DrawColumnHeader -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<DrawListViewItemEventArgs> DrawItem { get {
                return  Observable.Select( Observable.FromEventPattern<DrawListViewItemEventHandler, DrawListViewItemEventArgs>(
                                                 x => _this.DrawItem += x,
                                                 x => _this.DrawItem -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<DrawListViewSubItemEventArgs> DrawSubItem { get {
                return  Observable.Select( Observable.FromEventPattern<DrawListViewSubItemEventHandler, DrawListViewSubItemEventArgs>(
                                                 x => _this.DrawSubItem += x,
                                                 x => _this.DrawSubItem -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> ItemActivate { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.ItemActivate += x,
                                                 x => _this.ItemActivate -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Raised before the check state changes, and NewValue on the args can be
                /// reassigned; ItemChecked below reports the state after the change.
                /// </summary>
                public IObservable<ItemCheckEventArgs> ItemCheck { get {
                return  Observable.Select( Observable.FromEventPattern<ItemCheckEventHandler, ItemCheckEventArgs>(
                                                 x => _this.ItemCheck += x,
                                                 x => _this.ItemCheck -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<ItemCheckedEventArgs> ItemChecked { get {
                return  Observable.Select( Observable.FromEventPattern<ItemCheckedEventHandler, ItemCheckedEventArgs>(
                                                 x => _this.ItemChecked += x,
                                                 x => _this.ItemChecked -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// The args carry the dragged Item and the mouse Button that started the drag.
                /// </summary>
                public IObservable<ItemDragEventArgs> ItemDrag { get {
                return  Observable.Select( Observable.FromEventPattern<ItemDragEventHandler, ItemDragEventArgs>(
                                                 x => _this.ItemDrag += x,
                                                 x => _this.ItemDrag -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<ListViewItemMouseHoverEventArgs> ItemMouseHover { get {
                return  Observable.Select( Observable.FromEventPattern<ListViewItemMouseHoverEventHandler, ListViewItemMouseHoverEventArgs>(
                                                 x => _this.ItemMouseHover += x,
                                                 x => _this.ItemMouseHover -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Fires once per item whose selection changes, with IsSelected on the args; moving
                /// the selection from row 1 to row 4 gives one event clearing row 1 and one
                /// selecting row 4.
                /// </summary>
                public IObservable<ListViewItemSelectionChangedEventArgs> ItemSelectionChanged { get {
                return  Observable.Select( Observable.FromEventPattern<ListViewItemSelectionChangedEventHandler, ListViewItemSelectionChangedEventArgs>(
                                                 x => _this.ItemSelectionChanged += x,
                                                 x => _this.ItemSelectionChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<EventArgs> PaddingChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.PaddingChanged += x,
                                                 x => _this.PaddingChanged -= x),
                                         x => x.EventArgs );
            } }
                public IObservable<PaintEventArgs> Paint { get {
                return  Observable.Select( Observable.FromEventPattern<PaintEventHandler, PaintEventArgs>(
                                                 x => _this.Paint += x,
                                                 x => _this.Paint -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// In virtual mode the ListView reads the Item an observer assigns to these args
                /// for ItemIndex, so an observer on this stream supplies the rows being displayed.
                /// </summary>
                public IObservable<RetrieveVirtualItemEventArgs> RetrieveVirtualItem { get {
                return  Observable.Select( Observable.FromEventPattern<RetrieveVirtualItemEventHandler, RetrieveVirtualItemEventArgs>(
                                                 x => _this.RetrieveVirtualItem += x,
                                                 x => _this.RetrieveVirtualItem -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// An observer reports a match by setting Index on the args, which the ListView
                /// reads back once the event returns.
                /// </summary>
                public IObservable<SearchForVirtualItemEventArgs> SearchForVirtualItem { get {
                return  Observable.Select( Observable.FromEventPattern<SearchForVirtualItemEventHandler, SearchForVirtualItemEventArgs>(
                                                 x => _this.SearchForVirtualItem += x,
                                                 x => _this.SearchForVirtualItem -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// Carries plain EventArgs with no item detail; ItemSelectionChanged above names
                /// the affected item.
                /// </summary>
                public IObservable<EventArgs> SelectedIndexChanged { get {
                return  Observable.Select( Observable.FromEventPattern<EventHandler, EventArgs>(
                                                 x => _this.SelectedIndexChanged += x,
                                                 x => _this.SelectedIndexChanged -= x),
                                         x => x.EventArgs );
            } }
                /// <summary>
                /// In virtual mode a range change arrives as one event with StartIndex, EndIndex
                /// and IsSelected rather than one ItemSelectionChanged per item.
                /// </summary>
                public IObservable<ListViewVirtualItemsSelectionRangeChangedEventArgs> VirtualItemsSelectionRangeChanged { get {
                return  Observable.Select( Observable.FromEventPattern<ListViewVirtualItemsSelectionRangeChangedEventHandler, ListViewVirtualItemsSelectionRangeChangedEventArgs>(
                                                 x => _this.VirtualItemsSelectionRangeChanged += x,
                                                 x => _this.VirtualItemsSelectionRangeChanged -= x),
                                         x => x.EventArgs );
            } }
            }
}
