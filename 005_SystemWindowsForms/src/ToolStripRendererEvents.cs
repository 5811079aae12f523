using System;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Events class for ToolStripRenderer
    /// </summary>
    public class ToolStripRendererEvents
    {
        ToolStripRenderer _this;

        /// <summary>
        /// Occurs when a ToolStripArrow item is painted
        /// </summary>
        public IObservable<ToolStripArrowRenderEventArgs> RenderArrow => Observable.FromEventPattern<ToolStripArrowRenderEventHandler, ToolStripArrowRenderEventArgs>(x => _this.RenderArrow += x, x => _this.RenderArrow -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip is painted
        /// </summary>
        public IObservable<ToolStripRenderEventArgs> RenderToolStripBackground => Observable.FromEventPattern<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(x => _this.RenderToolStripBackground += x, x => _this.RenderToolStripBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStripPanel is painted.
        /// </summary>
        public IObservable<ToolStripPanelRenderEventArgs> RenderToolStripPanelBackground => Observable.FromEventPattern<ToolStripPanelRenderEventHandler, ToolStripPanelRenderEventArgs>(x => _this.RenderToolStripPanelBackground += x, x => _this.RenderToolStripPanelBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStripContentPanel is painted.
        /// </summary>
        public IObservable<ToolStripContentPanelRenderEventArgs> RenderToolStripContentPanelBackground => Observable.FromEventPattern<ToolStripContentPanelRenderEventHandler, ToolStripContentPanelRenderEventArgs>(x => _this.RenderToolStripContentPanelBackground += x, x => _this.RenderToolStripContentPanelBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip is painted
        /// </summary>
        public IObservable<ToolStripRenderEventArgs> RenderToolStripBorder => Observable.FromEventPattern<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(x => _this.RenderToolStripBorder += x, x => _this.RenderToolStripBorder -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When a ToolStripButton is painted.
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderButtonBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderButtonBackground += x, x => _this.RenderButtonBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When a DropDown button is painted
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderDropDownButtonBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderDropDownButtonBackground += x, x => _this.RenderDropDownButtonBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When the ToolStrip OverflowButton is painted.
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderOverflowButtonBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderOverflowButtonBackground += x, x => _this.RenderOverflowButtonBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When the ToolStrip grip is painted.
        /// </summary>
        public IObservable<ToolStripGripRenderEventArgs> RenderGrip => Observable.FromEventPattern<ToolStripGripRenderEventHandler, ToolStripGripRenderEventArgs>(x => _this.RenderGrip += x, x => _this.RenderGrip -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip item background is painted.
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderItemBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderItemBackground += x, x => _this.RenderItemBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip item image is painted.
        /// </summary>
        public IObservable<ToolStripItemImageRenderEventArgs> RenderItemImage => Observable.FromEventPattern<ToolStripItemImageRenderEventHandler, ToolStripItemImageRenderEventArgs>(x => _this.RenderItemImage += x, x => _this.RenderItemImage -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the check image of a ToolStrip item is painted.
        /// </summary>
        public IObservable<ToolStripItemImageRenderEventArgs> RenderItemCheck => Observable.FromEventPattern<ToolStripItemImageRenderEventHandler, ToolStripItemImageRenderEventArgs>(x => _this.RenderItemCheck += x, x => _this.RenderItemCheck -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip item is painted.
        /// </summary>
        public IObservable<ToolStripItemTextRenderEventArgs> RenderItemText => Observable.FromEventPattern<ToolStripItemTextRenderEventHandler, ToolStripItemTextRenderEventArgs>(x => _this.RenderItemText += x, x => _this.RenderItemText -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When the image margin of a ToolStrip is painted
        /// </summary>
        public IObservable<ToolStripRenderEventArgs> RenderImageMargin => Observable.FromEventPattern<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(x => _this.RenderImageMargin += x, x => _this.RenderImageMargin -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStrip label background is painted.
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderLabelBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderLabelBackground += x, x => _this.RenderLabelBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// When a menu item is painted
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderMenuItemBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderMenuItemBackground += x, x => _this.RenderMenuItemBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a StatusStripLabel background is painted
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderToolStripStatusLabelBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderToolStripStatusLabelBackground += x, x => _this.RenderToolStripStatusLabelBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when the ToolStripStatusStrip size grip is painted
        /// </summary>
        public IObservable<ToolStripRenderEventArgs> RenderStatusStripSizingGrip => Observable.FromEventPattern<ToolStripRenderEventHandler, ToolStripRenderEventArgs>(x => _this.RenderStatusStripSizingGrip += x, x => _this.RenderStatusStripSizingGrip -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a SplitButton ItemBackground is painted
        /// </summary>
        public IObservable<ToolStripItemRenderEventArgs> RenderSplitButtonBackground => Observable.FromEventPattern<ToolStripItemRenderEventHandler, ToolStripItemRenderEventArgs>(x => _this.RenderSplitButtonBackground += x, x => _this.RenderSplitButtonBackground -= x).Select(x => x.EventArgs);

        /// <summary>
        /// Occurs when a ToolStripSeparator is painted.
        /// </summary>
        public IObservable<ToolStripSeparatorRenderEventArgs> RenderSeparator => Observable.FromEventPattern<ToolStripSeparatorRenderEventHandler, ToolStripSeparatorRenderEventArgs>(x => _this.RenderSeparator += x, x => _this.RenderSeparator -= x).Select(x => x.EventArgs);


    }
}
