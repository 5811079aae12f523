using System;
using ReactiveUI;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels
{
	/// <summary>
	/// The camera the video stream view shows; Guid.Empty shows none.
	/// </summary>
	public class VideoStreamViewModel : ReactiveObject
	{
		private Guid _selectedChannelCameraGuid;

		public Guid SelectedChannelCameraGuid
		{
			get => _selectedChannelCameraGuid;
			set => this.RaiseAndSetIfChanged(ref _selectedChannelCameraGuid, value);
		}
	}
}
