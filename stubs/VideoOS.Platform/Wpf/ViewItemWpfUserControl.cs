// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the WPF controls of the
// operator client (full build only; WPF does not run under Mono).
using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base of a view item's WPF control.
    /// </summary>
    public class ViewItemWpfUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Raised when the item tells the host it was clicked (FireClickEvent).
        /// </summary>
        public event EventHandler ClickEvent;

        public event EventHandler DoubleClickEvent;

        /// <summary>
        /// Whether the host shows its toolbar over the item.
        /// </summary>
        public virtual bool ShowToolbar => true;

        public void FireClickEvent()
        {
            ClickEvent?.Invoke(this, EventArgs.Empty);
        }

        public void FireDoubleClickEvent()
        {
            DoubleClickEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shows one camera, live or driven by a playback controller. The stand-in shows no video (so it draws no
    /// overlays); its text names the connected camera.
    /// </summary>
    public class ImageViewerWpfControl : System.Windows.Controls.UserControl, IDisposable
    {
        private readonly System.Windows.Controls.TextBlock text = new System.Windows.Controls.TextBlock();

        public ImageViewerWpfControl()
        {
            Content = text;
        }

        public FQID CameraFQID { get; set; }
        public FQID PlaybackControllerFQID { get; set; }
        public bool EnableDigitalZoom { get; set; }
        public bool EnableMousePtzEmbeddedHandler { get; set; }
        public bool EnableMouseControlledPtz { get; set; }
        public bool Selected { get; set; }

        /// <summary>
        /// Call after setting the properties and before Connect.
        /// </summary>
        public void Initialize()
        {
            text.Text = string.Empty;
        }

        public void Connect()
        {
            text.Text = "Camera " + CameraFQID?.ObjectId;
        }

        public void Disconnect()
        {
            text.Text = string.Empty;
        }

        public void ClearOverlay(int layer)
        {
        }

        public void SetOverlay(System.Drawing.Bitmap image, int layer, bool scaleToFit, bool keepAspectRatio, bool transparent, double opacity,
                               System.Windows.VerticalAlignment verticalAlignment, System.Windows.HorizontalAlignment horizontalAlignment,
                               double offsetX, double offsetY)
        {
        }

        public void Close()
        {
            Disconnect();
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// The time line that drives a playback controller and the cameras bound to it. The stand-in plays nothing.
    /// </summary>
    public class PlaybackWpfUserControl : System.Windows.Controls.UserControl
    {
        public void Init(FQID playbackControllerFQID)
        {
        }

        public void SetCameras(List<FQID> cameras)
        {
        }
    }
}
