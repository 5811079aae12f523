using System.Reactive.Linq;

namespace System.Windows.Forms;

/// <summary>
/// Defines the events exposed by the RxTreeViewEvents.
/// </summary>
public class RxTreeViewEvents : RxControlEvents
{
    private readonly TreeView _data;

    /// <summary>
    /// Initializes a new instance of the <see cref="RxTreeViewEvents"/> class.
    /// </summary>
    /// <param name="data">The TreeView.</param>
    public RxTreeViewEvents(TreeView data)
        : base(data)
    {
        _data = data;
    }

    /// <summary>
    /// Exposes the <see cref="TreeView.AfterCheck"/> event as an observable TreeViewEventArgs.
    /// </summary>
    public IObservable<TreeViewEventArgs> AfterCheck =>
        Observable.FromEvent<TreeViewEventHandler, TreeViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AfterCheck += x,
            x => _data.AfterCheck -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.AfterCollapse"/> event as an observable TreeViewEventArgs.
    /// </summary>
    public IObservable<TreeViewEventArgs> AfterCollapse =>
        Observable.FromEvent<TreeViewEventHandler, TreeViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AfterCollapse += x,
            x => _data.AfterCollapse -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.AfterExpand"/> event as an observable TreeViewEventArgs.
    /// </summary>
    public IObservable<TreeViewEventArgs> AfterExpand =>
        Observable.FromEvent<TreeViewEventHandler, TreeViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AfterExpand += x,
            x => _data.AfterExpand -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.AfterLabelEdit"/> event as an observable NodeLabelEditEventArgs.
    /// </summary>
    public IObservable<NodeLabelEditEventArgs> AfterLabelEdit =>
        Observable.FromEvent<NodeLabelEditEventHandler, NodeLabelEditEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AfterLabelEdit += x,
            x => _data.AfterLabelEdit -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.AfterSelect"/> event as an observable TreeViewEventArgs.
    /// </summary>
    public IObservable<TreeViewEventArgs> AfterSelect =>
        Observable.FromEvent<TreeViewEventHandler, TreeViewEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.AfterSelect += x,
            x => _data.AfterSelect -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BackgroundImageChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageChanged += x,
            x => _data.BackgroundImageChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BackgroundImageLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> BackgroundImageLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BackgroundImageLayoutChanged += x,
            x => _data.BackgroundImageLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BeforeCheck"/> event as an observable TreeViewCancelEventArgs.
    /// </summary>
    public IObservable<TreeViewCancelEventArgs> BeforeCheck =>
        Observable.FromEvent<TreeViewCancelEventHandler, TreeViewCancelEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BeforeCheck += x,
            x => _data.BeforeCheck -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BeforeCollapse"/> event as an observable TreeViewCancelEventArgs.
    /// </summary>
    public IObservable<TreeViewCancelEventArgs> BeforeCollapse =>
        Observable.FromEvent<TreeViewCancelEventHandler, TreeViewCancelEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BeforeCollapse += x,
            x => _data.BeforeCollapse -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BeforeExpand"/> event as an observable TreeViewCancelEventArgs.
    /// </summary>
    public IObservable<TreeViewCancelEventArgs> BeforeExpand =>
        Observable.FromEvent<TreeViewCancelEventHandler, TreeViewCancelEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BeforeExpand += x,
            x => _data.BeforeExpand -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BeforeLabelEdit"/> event as an observable NodeLabelEditEventArgs.
    /// </summary>
    public IObservable<NodeLabelEditEventArgs> BeforeLabelEdit =>
        Observable.FromEvent<NodeLabelEditEventHandler, NodeLabelEditEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BeforeLabelEdit += x,
            x => _data.BeforeLabelEdit -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.BeforeSelect"/> event as an observable TreeViewCancelEventArgs.
    /// </summary>
    public IObservable<TreeViewCancelEventArgs> BeforeSelect =>
        Observable.FromEvent<TreeViewCancelEventHandler, TreeViewCancelEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.BeforeSelect += x,
            x => _data.BeforeSelect -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.DrawNode"/> event as an observable DrawTreeNodeEventArgs.
    /// </summary>
    public IObservable<DrawTreeNodeEventArgs> DrawNode =>
        Observable.FromEvent<DrawTreeNodeEventHandler, DrawTreeNodeEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.DrawNode += x,
            x => _data.DrawNode -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.ItemDrag"/> event as an observable ItemDragEventArgs.
    /// </summary>
    public IObservable<ItemDragEventArgs> ItemDrag =>
        Observable.FromEvent<ItemDragEventHandler, ItemDragEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.ItemDrag += x,
            x => _data.ItemDrag -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.NodeMouseClick"/> event as an observable TreeNodeMouseClickEventArgs.
    /// </summary>
    public IObservable<TreeNodeMouseClickEventArgs> NodeMouseClick =>
        Observable.FromEvent<TreeNodeMouseClickEventHandler, TreeNodeMouseClickEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.NodeMouseClick += x,
            x => _data.NodeMouseClick -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.NodeMouseDoubleClick"/> event as an observable TreeNodeMouseClickEventArgs.
    /// </summary>
    public IObservable<TreeNodeMouseClickEventArgs> NodeMouseDoubleClick =>
        Observable.FromEvent<TreeNodeMouseClickEventHandler, TreeNodeMouseClickEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.NodeMouseDoubleClick += x,
            x => _data.NodeMouseDoubleClick -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.NodeMouseHover"/> event as an observable TreeNodeMouseHoverEventArgs.
    /// </summary>
    public IObservable<TreeNodeMouseHoverEventArgs> NodeMouseHover =>
        Observable.FromEvent<TreeNodeMouseHoverEventHandler, TreeNodeMouseHoverEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.NodeMouseHover += x,
            x => _data.NodeMouseHover -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.PaddingChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> PaddingChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.PaddingChanged += x,
            x => _data.PaddingChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.Paint"/> event as an observable PaintEventArgs.
    /// </summary>
    public IObservable<PaintEventArgs> Paint =>
        Observable.FromEvent<PaintEventHandler, PaintEventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.Paint += x,
            x => _data.Paint -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.RightToLeftLayoutChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> RightToLeftLayoutChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.RightToLeftLayoutChanged += x,
            x => _data.RightToLeftLayoutChanged -= x);

    /// <summary>
    /// Exposes the <see cref="TreeView.TextChanged"/> event as an observable EventArgs.
    /// </summary>
    public IObservable<EventArgs> TextChanged =>
        Observable.FromEvent<EventHandler, EventArgs>(
            (eventHandler) => (sender, e) => eventHandler(e),
            x => _data.TextChanged += x,
            x => _data.TextChanged -= x);
}
