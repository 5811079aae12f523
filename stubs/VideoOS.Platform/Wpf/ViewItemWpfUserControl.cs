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
    /// Shows one camera, live or driven by a playback controller. The stand-in shows no video; its text names the
    /// connected camera. Overlays are kept per layer.
    /// </summary>
    public class ImageViewerWpfControl : System.Windows.Controls.UserControl, IDisposable
    {
        private readonly System.Windows.Controls.TextBlock text = new System.Windows.Controls.TextBlock();
        private readonly Dictionary<int, System.Drawing.Bitmap> overlays = new Dictionary<int, System.Drawing.Bitmap>();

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
        /// The camera shown since Connect, or null.
        /// </summary>
        internal FQID ConnectedCamera { get; private set; }

        internal IReadOnlyDictionary<int, System.Drawing.Bitmap> Overlays => overlays;

        /// <summary>
        /// Call after setting the properties and before Connect.
        /// </summary>
        public void Initialize()
        {
            text.Text = string.Empty;
        }

        public void Connect()
        {
            ConnectedCamera = CameraFQID;
            text.Text = "Camera " + CameraFQID?.ObjectId;
        }

        public void Disconnect()
        {
            ConnectedCamera = null;
            text.Text = string.Empty;
        }

        public void ClearOverlay(int layer)
        {
            overlays.Remove(layer);
        }

        /// <summary>
        /// Draws the image over the video on that layer.
        /// </summary>
        public void SetOverlay(System.Drawing.Bitmap image, int layer, bool scaleToFit, bool keepAspectRatio, bool transparent, double opacity,
                               System.Windows.VerticalAlignment verticalAlignment, System.Windows.HorizontalAlignment horizontalAlignment,
                               double offsetX, double offsetY)
        {
            overlays[layer] = image;
        }

        public void Close()
        {
            Disconnect();
            overlays.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// The time line that drives a playback controller and the cameras bound to it.
    /// </summary>
    public class PlaybackWpfUserControl : System.Windows.Controls.UserControl
    {
        internal FQID PlaybackControllerFQID { get; private set; }

        internal List<FQID> Cameras { get; private set; } = new List<FQID>();

        public void Init(FQID playbackControllerFQID)
        {
            PlaybackControllerFQID = playbackControllerFQID;
        }

        public void SetCameras(List<FQID> cameras)
        {
            Cameras = cameras;
        }
    }
}
