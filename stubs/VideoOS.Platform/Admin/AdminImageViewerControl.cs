// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the administration client's
// video viewer. The stand-in shows no video; its label names the camera it was asked to open.
using System;
using System.Linq;
using System.Windows.Forms;
using VideoOS.Platform.ConfigurationItems;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Shows one camera's live video. OpenedCamera tells which camera is open (Guid.Empty when none).
    /// </summary>
    public class AdminImageViewerControl : UserControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public AdminImageViewerControl()
        {
            Controls.Add(label);
        }

        /// <summary>
        /// The control the video is drawn on.
        /// </summary>
        public Control ImageUserControl => label;

        /// <summary>
        /// The camera OpenVideo was last asked to open, or Guid.Empty after CloseVideo.
        /// </summary>
        public Guid OpenedCamera { get; private set; }

        public void OpenVideo(Guid cameraId)
        {
            OpenedCamera = cameraId;
            var camera = new ManagementServer(EnvironmentManager.Instance.MasterSite).AllCameras()
                .FirstOrDefault(c => Guid.TryParse(c.Id, out var id) && id == cameraId);
            label.Text = "Camera " + (camera?.DisplayName ?? "") + " (" + cameraId + ")";
        }

        public void CloseVideo()
        {
            OpenedCamera = Guid.Empty;
            label.Text = string.Empty;
        }
    }
}
