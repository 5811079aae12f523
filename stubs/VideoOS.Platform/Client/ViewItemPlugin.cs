// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: view item plug-ins of the
// operator client and the managers that make their controls.
using System;
using System.Drawing;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// A kind of view item the operator can place in a view. The host calls Init once, then GenerateViewItemManager for
    /// each placed item.
    /// </summary>
    public abstract class ViewItemPlugin
    {
        public abstract Guid Id { get; }

        public abstract string Name { get; }

        public virtual Image Icon => null;

        public virtual bool IsPrintEnabled => false;

        public abstract ViewItemManager GenerateViewItemManager();

        public virtual void Init()
        {
        }

        public virtual void Close()
        {
        }
    }

    /// <summary>
    /// One placed view item: makes the control the host shows in the view's cell, and its properties page.
    /// </summary>
    public abstract class ViewItemManager
    {
        protected ViewItemManager(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The WinForms control shown in the cell.
        /// </summary>
        public virtual ViewItemUserControl GenerateViewItemUserControl()
        {
            return null;
        }

#if WPF
        /// <summary>
        /// The WPF control shown in the cell (full build only).
        /// </summary>
        public virtual ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            return null;
        }
#endif

        public virtual PropertiesUserControl GeneratePropertiesUserControl()
        {
            return null;
        }
    }

    /// <summary>
    /// Base of a view item's WinForms control.
    /// </summary>
    public class ViewItemUserControl : System.Windows.Forms.UserControl
    {
    }

    /// <summary>
    /// Base of a view item's properties page.
    /// </summary>
    public class PropertiesUserControl : System.Windows.Forms.UserControl
    {
    }

    /// <summary>
    /// An add-on of an image viewer (overlays and the like).
    /// </summary>
    public class ImageViewerAddOn
    {
    }

    /// <summary>
    /// Drives playback for the image viewers bound to it (by its FQID).
    /// </summary>
    public class PlaybackController
    {
        internal PlaybackController(FQID fqid)
        {
            FQID = fqid;
        }

        public FQID FQID { get; }

        /// <summary>
        /// The time playback shows.
        /// </summary>
        public DateTime PlaybackTime { get; set; }
    }
}
