using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.ObjectFactory;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels.Dialogs
{
	/// <summary>
	/// Creates a channel on the platform from the product's defaults, for the chosen camera of the
	/// VMS and the node and interface of the "main" server configuration.
	/// </summary>
	public class CreateChannelViewModel : ReactiveObject
	{
		private string _name;
		private C3ProductKind _product;
		private CameraListEntry _selectedCamera;
		private bool _editAfterwards;

		private readonly C3Proxy c3Proxy;
		private readonly C3ServerConfiguration serverConfig;

		public CreateChannelViewModel()
		{
			serverConfig = Locator.Current.GetService<C3ServerConfiguration>("main");
			c3Proxy = Locator.Current.GetService<C3Proxy>();

			Products = new List<C3ProductKind> {C3ProductKind.ArealVis, C3ProductKind.ObjectVis, C3ProductKind.CountVis};
			Product = C3ProductKind.ArealVis;
			Cameras = new MilestoneService().GetCameraHierarchy();

			// A channel needs a name and a camera; a camera group cannot be chosen.
			var canCreate = this.WhenAnyValue(x => x.Name, x => x.SelectedCamera,
				(name, camera) => !string.IsNullOrWhiteSpace(name) && camera != null && camera.IsCamera);
			Create = ReactiveCommand.CreateFromTask(CreateTask, canCreate);
		}

		public string Name
		{
			get => _name;
			set => this.RaiseAndSetIfChanged(ref _name, value);
		}

		public C3ProductKind Product
		{
			get => _product;
			set => this.RaiseAndSetIfChanged(ref _product, value);
		}

		public CameraListEntry SelectedCamera
		{
			get => _selectedCamera;
			set => this.RaiseAndSetIfChanged(ref _selectedCamera, value);
		}

		public bool EditAfterwards
		{
			get => _editAfterwards;
			set => this.RaiseAndSetIfChanged(ref _editAfterwards, value);
		}

		public List<C3ProductKind> Products { get; }
		public List<CameraListEntry> Cameras { get; }

		/// <summary>
		/// Whether to edit the channel afterwards, and the channel as the platform created it;
		/// null while nothing was created (the dialog was cancelled).
		/// </summary>
		public Tuple<bool, Channel> Result { get; private set; }

		public ReactiveCommand<Unit, Tuple<bool, Channel>> Create { get; }

		private async Task<Tuple<bool, Channel>> CreateTask()
		{
			var channel = CreateDefaultChannel(Product, Name.Trim());

			// The factory's -1 placeholders: the node and VMS interface come from the server
			// configuration, the profile id is the VMS camera. The alert id is the interface too,
			// which is how the VMS alerts of the channel are told apart.
			channel.NodeId = serverConfig.NodeId;
			channel.Stream.DeviceId = serverConfig.DeviceId;
			channel.Stream.ProfileId = SelectedCamera.Id;
			channel.Alerts?.ForEach(alert => alert.MilestoneAlert.Id = serverConfig.DeviceId);

			var created = await c3Proxy.Channels.CreateAsync(channel);
			Result = Tuple.Create(EditAfterwards, created);
			return Result;
		}

		private static Channel CreateDefaultChannel(C3ProductKind product, string name)
		{
			switch (product)
			{
				case C3ProductKind.ObjectVis:
					return C3CoreDefaultsFactory.CreateDefaultObject<ObjectVisChannel>(name);
				case C3ProductKind.CountVis:
					return C3CoreDefaultsFactory.CreateDefaultObject<CountVisChannel>(name);
				default:
					return C3CoreDefaultsFactory.CreateDefaultObject<ArealVisChannel>(name);
			}
		}
	}
}
