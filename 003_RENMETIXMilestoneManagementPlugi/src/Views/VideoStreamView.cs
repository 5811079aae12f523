/*
 * Shows live video for the camera selected in the channel list. An image viewer control obtained
 * from the VideoOS platform's ClientControl fills the stream panel. While the view is active, each
 * change to the view model's SelectedChannelCameraGuid runs OpenCameraStream, which swaps the
 * viewer to the new camera. Any exception it raises is shown in a message box.
 */
namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System;
    using System.Drawing;
    using System.Reactive;
    using System.Windows.Forms;
    using RENMETIX.Milestone.ManagementPlugin.ViewModels;
    using global::ReactiveUI;
    using VideoOS.Platform;
    using VideoOS.Platform.Admin;

    public partial class VideoStreamView : UserControl, IViewFor<VideoStreamViewModel>
    {
        private readonly AdminImageViewerControl imageViewerControl;

        public VideoStreamView()
        {
            this.ViewModel = new VideoStreamViewModel();
            this.InitializeComponent();
            this.imageViewerControl = ClientControl.Instance.GenerateAdminImageViewerControl();
            this.imageViewerControl.Dock = DockStyle.Fill;
            this.imageViewerControl.ImageUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.imageViewerControl.BackColor = Color.Transparent;

            this.streamPanel.Controls.Add(this.imageViewerControl);

            this.OpenCameraStream = ReactiveCommand.Create<Guid>(this.OpenCameraStreamFunc);

            // Init subscriptions after the component is initialized
            this.InitSubscriptions();
        }

        private ReactiveCommand<Guid, Unit> OpenCameraStream { get; }

        object IViewFor.ViewModel
        {
            get => this.ViewModel;
            set => this.ViewModel = (VideoStreamViewModel) value;
        }

        public VideoStreamViewModel ViewModel { get; set; }

        private void OpenCameraStreamFunc(Guid cameraGuid)
        {
            // Closing first means a new selection never leaves the previous camera playing.
            // Guid.Empty simply leaves the viewer closed.
            this.imageViewerControl.CloseVideo();

            if (cameraGuid == Guid.Empty)
            {
                return;
            }

            this.imageViewerControl.OpenVideo(cameraGuid);
        }

        private void InitSubscriptions()
        {
            this.WhenActivated(d =>
            {
                // WhenAnyValue emits the current value on subscription, so activation at once
                // opens, or clears, the camera already selected.
                d(this.ViewModel.WhenAnyValue(x => x.SelectedChannelCameraGuid)
                    .InvokeCommand(this.OpenCameraStream));

                d(this.OpenCameraStream
                    .ThrownExceptions
                    .Subscribe(x =>
                    {
                        // Errors from OpenVideo or CloseVideo land in ThrownExceptions instead of
                        // propagating, and the control's Text becomes the caption.
                        MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
            });
        }
    }
}
