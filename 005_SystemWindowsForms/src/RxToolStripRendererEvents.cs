/*
 * Exposes each rendering event of a ToolStripRenderer as an IObservable of its event arguments, so
 * paint hooks can be composed with Rx operators. Every property builds a fresh
 * Observable.FromEvent sequence over the same wrapped renderer. Nothing is attached to the
 * renderer until a subscriber arrives, and disposing the subscription detaches the handler again.
 * Each handler forwards only the event arguments and drops the sender. The sequences only ever
 * emit values, because the renderer's events give them no completion or error signal.
 */
using System.Reactive.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// Declares no base class, so only the Render events written out below are offered, with
    /// nothing inherited from another events wrapper.
    /// </summary>
    public class RxToolStripRendererEvents
    {
        /// <summary>
        /// The renderer whose events are wrapped. It is stored without a null check, so a null here
        /// surfaces only when a sequence is subscribed and the add lambda dereferences it.
        /// </summary>
        private readonly ToolStripRenderer _data;

        /// <summary>
        /// Only captures the renderer; no event handler is attached at construction time.
        /// </summary>
        public RxToolStripRendererEvents(ToolStripRenderer data)
        {
            _data = data;
        }

        /// <summary>
        /// Each read of a property returns a new observable, so two reads give two independent
        /// sequences that each add their own handler to the renderer when subscribed.
        /// </summary>
        public IObservable<ToolStripArrowRenderEventArgs> RenderArrow
        {
            get
            {
                // Trace: Subscribe runs the add lambda, which attaches x, the
                // ToolStripArrowRenderEventHandler produced by the conversion lambda. When the
                // renderer raises RenderArrow(sender, e), x calls the observer's OnNext(e)
                // synchronously inside that raise. Disposing runs the remove lambda with the same
                // x.
                return Observable.FromEvent<ToolStripArrowRenderEventHandler, ToolStripArrowRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderArrow += x,
                    x => _data.RenderArrow -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderButtonBackground
        {
            get
            {
                // The two generic arguments must name the event's own delegate type and its
                // argument type. Most item and button backgrounds share the
                // ToolStripItemRenderEventHandler pair, while RenderArrow above needs its
                // arrow-specific pair.
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderButtonBackground += x,
                    x => _data.RenderButtonBackground -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderDropDownButtonBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderDropDownButtonBackground += x,
                    x => _data.RenderDropDownButtonBackground -= x);
            }
        }

        public IObservable<ToolStripGripRenderEventArgs> RenderGrip
        {
            get
            {
                // OnNext runs while the renderer is still inside its raise of RenderGrip, so a
                // subscriber that moves its work to another scheduler no longer runs within that
                // paint step.
                return Observable.FromEvent<ToolStripGripRenderEventHandler, ToolStripGripRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderGrip += x,
                    x => _data.RenderGrip -= x);
            }
        }

        public IObservable<ToolStripRenderEventArgs> RenderImageMargin
        {
            get
            {
                // RenderImageMargin uses the plain ToolStripRenderEventHandler pair, as do the
                // status-strip sizing grip and the tool-strip background and border below.
                return Observable.FromEvent<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderImageMargin += x,
                    x => _data.RenderImageMargin -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderItemBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderItemBackground += x,
                    x => _data.RenderItemBackground -= x);
            }
        }

        public IObservable<ToolStripItemImageRenderEventArgs> RenderItemCheck
        {
            get
            {
                // Check and image events share the image-specific delegate and argument types.
                // Their sequences therefore carry ToolStripItemImageRenderEventArgs rather than
                // the plain item arguments.
                return Observable.FromEvent<ToolStripItemImageRenderEventHandler, ToolStripItemImageRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderItemCheck += x,
                    x => _data.RenderItemCheck -= x);
            }
        }

        public IObservable<ToolStripItemImageRenderEventArgs> RenderItemImage
        {
            get
            {
                return Observable.FromEvent<ToolStripItemImageRenderEventHandler, ToolStripItemImageRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderItemImage += x,
                    x => _data.RenderItemImage -= x);
            }
        }

        public IObservable<ToolStripItemTextRenderEventArgs> RenderItemText
        {
            get
            {
                // Text rendering has its own delegate pair, giving subscribers
                // ToolStripItemTextRenderEventArgs.
                return Observable.FromEvent<ToolStripItemTextRenderEventHandler, ToolStripItemTextRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderItemText += x,
                    x => _data.RenderItemText -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderLabelBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderLabelBackground += x,
                    x => _data.RenderLabelBackground -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderMenuItemBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderMenuItemBackground += x,
                    x => _data.RenderMenuItemBackground -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderOverflowButtonBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderOverflowButtonBackground += x,
                    x => _data.RenderOverflowButtonBackground -= x);
            }
        }

        public IObservable<ToolStripSeparatorRenderEventArgs> RenderSeparator
        {
            get
            {
                // Separator rendering likewise needs its own delegate and argument pair; pairing
                // it with the item handler type would not compile against this event.
                return Observable.FromEvent<ToolStripSeparatorRenderEventHandler, ToolStripSeparatorRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderSeparator += x,
                    x => _data.RenderSeparator -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderSplitButtonBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderSplitButtonBackground += x,
                    x => _data.RenderSplitButtonBackground -= x);
            }
        }

        public IObservable<ToolStripRenderEventArgs> RenderStatusStripSizingGrip
        {
            get
            {
                return Observable.FromEvent<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderStatusStripSizingGrip += x,
                    x => _data.RenderStatusStripSizingGrip -= x);
            }
        }

        public IObservable<ToolStripRenderEventArgs> RenderToolStripBackground
        {
            get
            {
                // Subscribers never see the sender passed to the handler; only e reaches OnNext.
                return Observable.FromEvent<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderToolStripBackground += x,
                    x => _data.RenderToolStripBackground -= x);
            }
        }

        public IObservable<ToolStripRenderEventArgs> RenderToolStripBorder
        {
            get
            {
                return Observable.FromEvent<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderToolStripBorder += x,
                    x => _data.RenderToolStripBorder -= x);
            }
        }

        public IObservable<ToolStripContentPanelRenderEventArgs> RenderToolStripContentPanelBackground
        {
            get
            {
                // The content panel and panel backgrounds each use a delegate pair specific to
                // their panel type, so their arguments differ from the plain
                // ToolStripRenderEventArgs.
                return Observable.FromEvent<ToolStripContentPanelRenderEventHandler, ToolStripContentPanelRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderToolStripContentPanelBackground += x,
                    x => _data.RenderToolStripContentPanelBackground -= x);
            }
        }

        public IObservable<ToolStripPanelRenderEventArgs> RenderToolStripPanelBackground
        {
            get
            {
                return Observable.FromEvent<ToolStripPanelRenderEventHandler, ToolStripPanelRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderToolStripPanelBackground += x,
                    x => _data.RenderToolStripPanelBackground -= x);
            }
        }

        public IObservable<ToolStripItemRenderEventArgs> RenderToolStripStatusLabelBackground
        {
            get
            {
                // Nothing in this wrapper completes the sequences. A subscription stays attached
                // to the renderer's event, and keeps its observer reachable from the renderer,
                // until it is disposed.
                return Observable.FromEvent<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(
                    eventHandler => (sender, e) => eventHandler(e),
                    x => _data.RenderToolStripStatusLabelBackground += x,
                    x => _data.RenderToolStripStatusLabelBackground -= x);
            }
        }
    }
}
