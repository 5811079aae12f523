using System;
using System.Reactive;
using System.Reactive.Linq;
using RENMETIX.Milestone.ManagementPlugin.Models;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels
{
	/// <summary>
	/// Joins the status, channel list and video stream parts of the channel page: the status side's
	/// load result fills the list, and the selected channel's camera goes to the stream while the
	/// stream is shown.
	/// </summary>
	public class ChannelViewModel : ReactiveObject
	{
		private bool _isVideoStreamVisible;

		public ChannelViewModel(StatusViewModel status, ChannelListViewModel list, VideoStreamViewModel stream)
		{
			ShowHideStream = ReactiveCommand.Create(() => { IsVideoStreamVisible = !IsVideoStreamVisible; });

			// Each new load result (a new server or a reload) initializes the list on the UI thread.
			status.WhenAnyValue(x => x.LoadResult)
				.Where(result => result != null)
				.ObserveOn(RxApp.MainThreadScheduler)
				.InvokeCommand(list.Initialize);

			// The camera id of a channel is its stream's profile id; a hidden stream shows no camera.
			list.WhenAnyValue(x => x.SelectedChannel)
				.CombineLatest(this.WhenAnyValue(x => x.IsVideoStreamVisible),
					(channel, visible) => visible ? CameraGuid(channel) : Guid.Empty)
				.Subscribe(guid => stream.SelectedChannelCameraGuid = guid);
		}

		public bool IsVideoStreamVisible
		{
			get => _isVideoStreamVisible;
			set => this.RaiseAndSetIfChanged(ref _isVideoStreamVisible, value);
		}

		public ReactiveCommand<Unit, Unit> ShowHideStream { get; }

		private static Guid CameraGuid(ChannelListEntry channel)
		{
			return Guid.TryParse(channel?.CameraId, out var guid) ? guid : Guid.Empty;
		}
	}
}
