using System;
using System.Reactive.Linq;
using BrightIdeasSoftware;

namespace RENMETIX.Milestone.Common.ReactiveUI
{
    /// <summary>
    /// Gives the ObjectListView events as observables, in the way the Events() wrappers do for the
    /// WinForms controls.
    /// </summary>
    public static class OLVEventsExtensions
    {
        /// <summary>
        /// Returns the observable events of the given list.
        /// </summary>
        public static RxObjectListViewEvents OLVEvents(this ObjectListView data)
        {
            return new RxObjectListViewEvents(data);
        }
    }

    /// <summary>
    /// The ObjectListView events that the plug-ins observe.
    /// </summary>
    public class RxObjectListViewEvents
    {
        private readonly ObjectListView _data;

        public RxObjectListViewEvents(ObjectListView data)
        {
            _data = data;
        }

        /// <summary>
        /// Exposes the <see cref="ObjectListView.SelectionChanged"/> event as an observable EventArgs.
        /// </summary>
        public IObservable<EventArgs> SelectionChanged =>
            Observable.FromEvent<EventHandler, EventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.SelectionChanged += x,
                x => _data.SelectionChanged -= x);

        /// <summary>
        /// Exposes the <see cref="System.Windows.Forms.ListView.SelectedIndexChanged"/> event as an observable EventArgs.
        /// </summary>
        public IObservable<EventArgs> SelectedIndexChanged =>
            Observable.FromEvent<EventHandler, EventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.SelectedIndexChanged += x,
                x => _data.SelectedIndexChanged -= x);

        /// <summary>
        /// Exposes the <see cref="ObjectListView.ButtonClick"/> event as an observable CellClickEventArgs.
        /// </summary>
        public IObservable<CellClickEventArgs> ButtonClick =>
            Observable.FromEvent<EventHandler<CellClickEventArgs>, CellClickEventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.ButtonClick += x,
                x => _data.ButtonClick -= x);

        /// <summary>
        /// Exposes the <see cref="ObjectListView.CellRightClick"/> event as an observable CellRightClickEventArgs.
        /// </summary>
        public IObservable<CellRightClickEventArgs> CellRightClick =>
            Observable.FromEvent<EventHandler<CellRightClickEventArgs>, CellRightClickEventArgs>(
                (eventHandler) => (sender, e) => eventHandler(e),
                x => _data.CellRightClick += x,
                x => _data.CellRightClick -= x);
    }
}
