/*
 * Builds the channel screen from a status view, a channel list and a video stream view, and joins
 * their view models into one ChannelViewModel. The children are created before the parent view
 * model, then docked, and only then are bindings registered. These bindings show or hide the
 * stream half of the inner splitter.
 */
namespace RENMETIX.Milestone.ManagementPlugin.Views
{
    using System;
    using System.Reactive;
    using System.Windows.Forms;
    using RENMETIX.Milestone.Common.ReactiveUI.Converters;
    using RENMETIX.Milestone.ManagementPlugin.Properties;
    using RENMETIX.Milestone.ManagementPlugin.ViewModels;
    using global::ReactiveUI;

    public sealed partial class ChannelView : UserControl, IViewFor<ChannelViewModel>
    {
        private readonly ChannelListView channelListView;
        private readonly StatusView statusView;
        private readonly VideoStreamView videoStreamView;

        public ChannelView()
        {
            this.InitializeComponent();

            this.statusView = new StatusView {Dock = DockStyle.Fill};
            this.channelListView = new ChannelListView {Dock = DockStyle.Fill};
            this.videoStreamView = new VideoStreamView {Dock = DockStyle.Fill};

            // This must come after the three child constructions because it reads each child's
            // ViewModel. The bindings registered below also dereference this property.
            this.ViewModel = new ChannelViewModel(
                this.statusView.ViewModel,
                this.channelListView.ViewModel,
                this.videoStreamView.ViewModel);

            this.listPanel.Controls.Add(this.channelListView);
            this.streamPanel.Controls.Add(this.videoStreamView);

            this.gbStatus.Controls.Add(this.statusView);

            this.InitSubscriptions();
        }

        object IViewFor.ViewModel
        {
            get => this.ViewModel;
            // A value of any other type throws InvalidCastException here.
            set => this.ViewModel = (ChannelViewModel) value;
        }

        public ChannelViewModel ViewModel { get; set; }

        #region Private functions

        private void InitSubscriptions()
        {
            // Everything passed to d is disposed when the view deactivates, so these bindings
            // don't outlive the control.
            this.WhenActivated(d =>
            {
                // IsVideoStreamVisible is converted by InverseBoolConverter before it sets
                // Panel2Collapsed. The splitter lock on the next line uses the same flag and
                // converter.
                d(this.OneWayBind(this.ViewModel, vm => vm.IsVideoStreamVisible, v => v.innerSplitContainer.Panel2Collapsed, null, new InverseBoolConverter()));

                d(this.OneWayBind(this.ViewModel, vm => vm.IsVideoStreamVisible, v => v.innerSplitContainer.IsSplitterFixed, null, new InverseBoolConverter()));

                d(this.BindCommand(this.ViewModel, vm => vm.ShowHideStream, v => v.btnShowHideStream));

                d(this.ViewModel.WhenAnyValue(x => x.IsVideoStreamVisible)
                    .Subscribe(show =>
                    {
                        btnShowHideStream.Text = show ? Strings.HideStreamButtonLabel : Strings.ShowStreamButtonLabel;
                    }));
            });
        }

        #endregion
    }
}
