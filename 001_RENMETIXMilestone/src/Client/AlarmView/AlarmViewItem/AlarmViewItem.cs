/*
 * Shows an alarm's source camera with an analytics overlay, its related cameras, and a shared
 * playback timeline, all read from the AlarmViewItemManager set as DataContext. The constructor
 * finds the named XAML controls and runs InitializeCameras on Loaded. InitializeCameras binds
 * every viewer to the manager's playback controller FQID, collects the camera ids, and passes them
 * to the playback control last. FreeCameras tears down the related viewers gathered during
 * initialization.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util;
using RENMETIX.Milestone.Client.AlarmView.WPF;
using System.Linq;

namespace RENMETIX.Milestone.Client.AlarmView.AlarmViewItem
{
    /// <summary>
    /// Interaction logic for AlarmViewItem.
    /// </summary>
    public partial class AlarmViewItem : ViewItemWpfUserControl
    {
        private PlaybackWpfUserControl playbackControl;
        private ImageViewerWpfControl sourceCameraControl;
        private ItemsControl relatedCameraControl;
        /// <summary>
        /// A set, so a related camera that shares the source camera's id is passed to playback only
        /// once; it is cleared at the start of each initialization.
        /// </summary>
        private HashSet<FQID> connectedCameras;
        private AlarmViewItemManager vm;
        /// <summary>
        /// Only FreeCameras clears this list, so viewers from repeated initializations build up
        /// until it is called.
        /// </summary>
        private List<ImageViewerWpfControl> relatedCameraControls;
        private ImageViewerAddOn sourceCameraAddOn;

        public EventHandler AlarmChanged;

        public AlarmViewItem(AlarmViewItemManager vm)
        {
            this.vm = vm;
            // Setting DataContext before InitializeComponent lets the XAML bindings resolve
            // against the manager from the start.
            base.DataContext = vm;
            InitializeComponent();
            relatedCameraControl = base.FindName("RelatedCameraControl") as ItemsControl;
            relatedCameraControls = new List<ImageViewerWpfControl>();
            sourceCameraControl = base.FindName("SourceCameraControl") as ImageViewerWpfControl;
            playbackControl = base.FindName("PlaybackControl") as PlaybackWpfUserControl;
            connectedCameras = new HashSet<FQID>();
            // Running on Loaded means item containers exist and ActualWidth and ActualHeight have
            // values when the overlay is sized.
            this.Loaded += InitializeCameras;
            FireClickEvent();
            FireDoubleClickEvent();
        }

        public override bool ShowToolbar => false;

        public async void InitializeCameras(object sender, EventArgs e)
        {
            if (sender is AlarmViewItemManager)
            {
                // When the manager is the sender, waiting 200 ms gives the related-camera
                // containers time to be generated, because ContainerFromIndex returns null for
                // containers not yet generated.
                await Task.Delay(200);
            }
            // Without a source camera nothing is connected, and the playback control keeps its
            // previous camera list.
            if (vm.SourceCamera == null) { return; }

            //Init
            connectedCameras.Clear();

            // Playback
            playbackControl.Init(vm.PlaybackController.FQID);

            sourceCameraControl.CameraFQID = vm.SourceCamera.Id;
            sourceCameraControl.EnableDigitalZoom = true;
            sourceCameraControl.EnableMousePtzEmbeddedHandler = true;
            sourceCameraControl.EnableMouseControlledPtz = true;
            sourceCameraControl.PlaybackControllerFQID = vm.PlaybackController.FQID;
            connectedCameras.Add(vm.SourceCamera.Id);

            // The viewer's properties are set before Initialize and Connect, so it connects with
            // the right camera and playback controller.
            sourceCameraControl.Initialize();
            sourceCameraControl.Connect();
            sourceCameraControl.Selected = true;

            //Bounding boxes on source camera
            sourceCameraControl.ClearOverlay(1);
            try
            {
                // The overlay is built at the viewer's current pixel size, and layer 1 is cleared
                // first so boxes from an earlier alarm do not remain. A failure here only loses
                // the overlay, and the cameras still connect.
                var overlayImage = AnalyticsOverlayBuilder.BuildOverlay((int)sourceCameraControl.ActualWidth, (int)sourceCameraControl.ActualHeight, vm.SelectedAlarm);
                sourceCameraControl.SetOverlay(overlayImage, 1, false, true, true, 1.0, VerticalAlignment.Stretch, HorizontalAlignment.Stretch, 0.0, 0.0);
            }
            catch (Exception) { }

            //Go over other cameras
            for (int i = 0; i < relatedCameraControl.Items.Count; i++)
            {
                var cameraInfo = relatedCameraControl.Items[i] as CameraInfo;

                var presenter = relatedCameraControl.ItemContainerGenerator.ContainerFromIndex(i);
                if (presenter == null)
                {
                    // An item container not yet generated is skipped: the remaining related
                    // cameras are still connected and SetCameras below still runs.
                    continue;
                }
                var imageControl = WPFUtils.FindVisualChild<ImageViewerWpfControl>(presenter);
                relatedCameraControls.Add(imageControl);

                // The id is added even when no viewer is found, so playback still includes that
                // camera.
                connectedCameras.Add(cameraInfo.Id);

                if (imageControl != null)
                {
                    imageControl.EnableDigitalZoom = true;
                    imageControl.EnableMousePtzEmbeddedHandler = true;
                    imageControl.EnableMouseControlledPtz = true;
                    imageControl.PlaybackControllerFQID = vm.PlaybackController.FQID;
                    imageControl.CameraFQID = cameraInfo.Id;
                    imageControl.Selected = true;

                    imageControl.Initialize();
                    imageControl.Connect();
                }
            }

            //Finalize Playback setup
            playbackControl.SetCameras(connectedCameras.ToList());
        }

        public void FreeCameras()
        {
            // Each viewer is torn down inside its own try, so one failure does not stop the
            // remaining viewers from being released.
            relatedCameraControls.ForEach(camera => { try { camera.Disconnect(); camera.Close(); camera.Dispose(); } catch (Exception) { } });
            relatedCameraControls.Clear();
        }
    }
}
