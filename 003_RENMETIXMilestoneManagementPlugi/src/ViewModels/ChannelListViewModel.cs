/*
 * Backs a channel list view: it loads channels from a load result, keeps only three product kinds
 * in a keyed cache, and shows them as list entries whose status is refreshed from the server on a
 * timer. Commands add, delete, edit, verify and flip the core flag of channels. Each command calls
 * the server proxy, writes the result back into the same cache, and keeps the matching Milestone
 * items in step through the Milestone service. Dialogs are reached only through interactions that
 * the view must handle. Changing the server configuration's object id stops polling and empties
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Nodes;
using RENMETIX.RestAPI.Status;
using DynamicData;
using DynamicData.Binding;
using DynamicData.Kernel;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels
{
	public class ChannelListViewModel : ReactiveObject, IDisposable
	{
		private ChannelListEntry _selectedChannel;
		private string _filterText;
		private bool _listViewEnabled;

		private readonly C3Proxy c3Proxy;
		private readonly SourceCache<Channel, int> channelCache;
		private readonly CompositeDisposable disposables;
		private readonly MilestoneService milestoneService;
		private readonly C3ServerConfiguration serverConfig;
		/// <summary>
		/// Milliseconds between status refreshes; falls back to 10000 when the setting does not
		/// parse as an integer.
		/// </summary>
		private readonly int updateInterval;
		private IObservable<Unit> timer;
		/// <summary>
		/// Kept apart from the shared disposables because each initialization replaces it, and a
		/// change of object id disposes it.
		/// </summary>
		private IDisposable updateSubscription;

		public ChannelListViewModel()
		{
			FilterText = string.Empty;

			serverConfig = Locator.Current.GetService<C3ServerConfiguration>("main");
			c3Proxy = Locator.Current.GetService<C3Proxy>();

			disposables = new CompositeDisposable();

			updateInterval = int.TryParse(Settings.StatusRefreshUpdateInterval, out var interval) ? interval : 10000;
			milestoneService = new MilestoneService();

			// Keyed by channel Id, so AddOrUpdate with an existing Id replaces that entry and does
			// not add a second one.
			channelCache = new SourceCache<Channel, int>(c => c.Id).DisposeWith(disposables);

			Nodes = new List<Node>();

			Initialize = ReactiveCommand.CreateFromTask<LoadResult>(InitializeTask).DisposeWith(disposables);

			RefreshStatus = ReactiveCommand.CreateFromTask(RefreshStatusTask).DisposeWith(disposables);

			AddChannel = ReactiveCommand.CreateFromTask(AddChannelTask).DisposeWith(disposables);
			DeleteChannel = ReactiveCommand.CreateFromTask<ChannelListEntry>(DeleteChannelTask).DisposeWith(disposables);
			EditChannel = ReactiveCommand.CreateFromTask<ChannelListEntry>(EditChannelTask).DisposeWith(disposables);
			VerifyAll = ReactiveCommand.CreateFromTask(VerifyAllTask).DisposeWith(disposables);
			VerifyChannel = ReactiveCommand.CreateFromTask<ChannelListEntry>(VerifyChannelTask);
			UpgradeDowngradeChannel = ReactiveCommand.CreateFromTask<ChannelListEntry>(UpgradeDowngradeChannelTask);

			AddChannelInteraction = new Interaction<Unit, Tuple<bool, Channel>>();
			DeleteChannelInteraction = new Interaction<ChannelListEntry, System.Windows.Forms.DialogResult>();
			EditChannelInteraction = new Interaction<string, System.Windows.Forms.DialogResult>();
			ShowVerificationResult = new Interaction<Tuple<int, int>, Unit>();

			// Must run after RefreshStatus exists, because it subscribes to that command's
			// exceptions. It also sets Channels and timer, which the commands rely on later.
			InitSubscriptions();
		}

		public ChannelListEntry SelectedChannel
		{
			get => _selectedChannel;
			set => this.RaiseAndSetIfChanged(ref _selectedChannel, value);
		}

		public string FilterText
		{
			get => _filterText;
			set => this.RaiseAndSetIfChanged(ref _filterText, value);
		}

		public bool ListViewEnabled
		{
			get => _listViewEnabled;
			set => this.RaiseAndSetIfChanged(ref _listViewEnabled, value);
		}

		public List<Node> Nodes { get; set; }
		/// <summary>
		/// Derived view of channelCache. Every lookup by Id in this class goes through it, so the
		/// entries here are ChannelListEntry objects, not raw channels.
		/// </summary>
		public IObservableCache<ChannelListEntry, int> Channels { get; private set; }

		public ReactiveCommand<Unit, Unit> AddChannel { get; }
		public ReactiveCommand<ChannelListEntry, Unit> DeleteChannel { get; }
		public ReactiveCommand<ChannelListEntry, Unit> EditChannel { get; }
		public ReactiveCommand<LoadResult, Unit> Initialize { get; }
		public ReactiveCommand<Unit, Unit> RefreshStatus { get; }
		public ReactiveCommand<Unit, Unit> VerifyAll { get; }
		public ReactiveCommand<ChannelListEntry, Unit> VerifyChannel { get; }
		public ReactiveCommand<ChannelListEntry, Unit> UpgradeDowngradeChannel { get; }

		public Interaction<Unit, Tuple<bool, Channel>> AddChannelInteraction { get; }
		public Interaction<ChannelListEntry, System.Windows.Forms.DialogResult> DeleteChannelInteraction { get; }
		public Interaction<string, System.Windows.Forms.DialogResult> EditChannelInteraction { get; }
		public Interaction<Tuple<int, int>, Unit> ShowVerificationResult { get; }

		public void Dispose()
		{
			updateSubscription?.Dispose();
			disposables.Dispose();
		}

		private async Task InitializeTask(LoadResult result)
		{
			// The list is emptied first, so a load result that is not initialized leaves it empty
			// and disabled.
			channelCache.Clear();

			if (Status.Initialized == result.GetStatus() || Status.InitializedButDisabled == result.GetStatus())
			{
				var status = await c3Proxy.Status.GetAsync();
				Nodes = result.Nodes;

				// Only the products the plug-in handles (ArealVis, ObjectVis, CountVis) are listed;
				// channels of any other product kind from the load result are dropped here.
				channelCache.AddOrUpdate(result.Channels.Where(c =>
					c.Product == C3ProductKind.ArealVis ||
					c.Product == C3ProductKind.ObjectVis ||
					c.Product == C3ProductKind.CountVis));

				var nodeStatus = status.FirstOrOptional(n => n.NodeId == serverConfig.NodeId);
				// With no status for this node, the method returns before the polling timer starts
				// and before ListViewEnabled is touched.
				if (!nodeStatus.HasValue) return;

				UpdateStatusForChannels(nodeStatus.Value);

				// Disposes any earlier timer subscription so that repeated initialization does not
				// stack several refresh loops.
				updateSubscription?.Dispose();
				updateSubscription = timer.InvokeCommand(RefreshStatus);

				ListViewEnabled = true;
			}
			else ListViewEnabled = false;
		}

		private async Task RefreshStatusTask()
		{
			var status = await c3Proxy.Status.GetAsync();

			var nodeStatus = status.FirstOrOptional(n => n.NodeId == serverConfig.NodeId);
			if (!nodeStatus.HasValue) return;

			UpdateStatusForChannels(nodeStatus.Value);
		}

		private void UpdateStatusForChannels(NodeStatus nodeStatus)
		{
			// Status keys are string ids parsed to int. Ids with no cached channel are skipped,
			// and a key that is not numeric makes int.Parse throw.
			nodeStatus.Channels.Keys.ToList().ForEach(id =>
			{
				var channel = Channels.Lookup(int.Parse(id));
				if (!channel.HasValue) return;
				channel.Value.UpdateStatus(nodeStatus.Channels[id]);
			});
		}

		private async Task AddChannelTask()
		{
			var data = await AddChannelInteraction.Handle(Unit.Default);
			// A null reply from the add dialog ends the command with no change to the cache or
			// Milestone.
			if (data == null) return;

			var editAfterwards = data.Item1;
			var newChannel = data.Item2;

			channelCache.AddOrUpdate(newChannel);

			/***************************************************
			**  Create corresponding milestone items
			***************************************************/
			milestoneService.CreateMilestoneItems(newChannel);

			if (!editAfterwards) return;

			// Reads the new entry through Channels, the derived view filled from channelCache by
			// the line above.
			await EditChannelTask(Channels.Lookup(newChannel.Id).Value);
		}

		private async Task DeleteChannelTask(ChannelListEntry channel)
		{
			var dialogResult = await DeleteChannelInteraction.Handle(channel);
			if (dialogResult != System.Windows.Forms.DialogResult.Yes) return;

			// The channel is read before the delete so its data is still there for removing its
			// Milestone items after the server copy is gone.
			var oldChannel = await c3Proxy.Channels.GetAsync(channel.Id);
			
			await c3Proxy.Channels.DeleteAsync(channel.Id);

			/*************************************************************
			**  Delete corresponding event and alarm definition
			*************************************************************/
			milestoneService.RemoveMilestoneItems(oldChannel);

			channelCache.Remove(channel.Id);
		}

		private async Task EditChannelTask(ChannelListEntry channel)
		{
			// For example, a core entry with Product "ArealVis" and Id 7 gives
			// "channels/core/arealvis/7"; a non-core one gives "channels/arealvis/7".
			var endPoint = channel.IsCore ? $"channels/core/{channel.Product.ToLower()}/{channel.Id}" : $"channels/{channel.Product.ToLower()}/{channel.Id}";
			await EditChannelInteraction.Handle(endPoint);

			// The dialog result is ignored; the channel is reloaded and its Milestone items
			// checked in every case.
			var reloadedChannel = await c3Proxy.Channels.GetAsync(channel.Id);

			channelCache.AddOrUpdate(reloadedChannel);
			
			var verificationResult = milestoneService.VerifyMilestoneItems(reloadedChannel);
			milestoneService.RestoreMilestoneItems(reloadedChannel, verificationResult);
		}

		private async Task VerifyAllTask()
		{
			var eventCount = 0;
			var alarmDefCount = 0;

			// Channels are processed one at a time from a snapshot of the cache, so the two
			// counters are never updated at the same time. For example, channels with 1 and 2
			// events give eventCount 3.
			await Task.Run(async () =>
			{
				foreach (var channel in channelCache.Items.ToList())
				{
					var reloadedChannel = await c3Proxy.Channels.GetAsync(channel.Id);
					var verificationResult = milestoneService.VerifyMilestoneItems(reloadedChannel);
					eventCount += verificationResult.Item1.Count;
					alarmDefCount += verificationResult.Item2.Count;
					milestoneService.RestoreMilestoneItems(reloadedChannel, verificationResult);
				}
			});

			await ShowVerificationResult.Handle(Tuple.Create(eventCount, alarmDefCount));
		}

		private async Task VerifyChannelTask(ChannelListEntry channel)
		{
			var reloadedChannel = await c3Proxy.Channels.GetAsync(channel.Id);

			var verificationResult = milestoneService.VerifyMilestoneItems(reloadedChannel);

			var eventCount = verificationResult.Item1.Count;
			var alarmDefCount = verificationResult.Item2.Count;

			milestoneService.RestoreMilestoneItems(reloadedChannel, verificationResult);

			await ShowVerificationResult.Handle(Tuple.Create(eventCount, alarmDefCount));
		}

		private async Task UpgradeDowngradeChannelTask(ChannelListEntry channelEntry)
		{
			// Sends only Id, NodeId and the flipped IsCore. The channel returned by the server
			// then replaces the cache entry.
			var updatedChannel = new Channel
			{
				Id = channelEntry.Id,
				IsCore = !channelEntry.IsCore,
				NodeId = channelEntry.NodeId
			};

			var channel = await c3Proxy.Channels.UpdateAsync(updatedChannel.Id, updatedChannel);

			channelCache.AddOrUpdate(channel);
		}

		private void InitSubscriptions()
		{
			// With the second argument true, this also fires once at subscription, so construction
			// starts with an empty, disabled list.
			serverConfig.WhenValueChanged(x => x.ObjectId, true).Subscribe(_ =>
			{
				updateSubscription?.Dispose();
				channelCache.Clear();
				ListViewEnabled = false;
			}).DisposeWith(disposables);

			Channels = channelCache
				.Connect()
				.Transform(ChannelListEntry.FromChannel)
				.AsObservableCache()
				.DisposeWith(disposables);

			// Ticks on the main thread scheduler; each subscription starts its own interval, and
			// InitializeTask turns it into RefreshStatus calls.
			timer = Observable
				.Interval(TimeSpan.FromMilliseconds(updateInterval), RxApp.MainThreadScheduler)
				.Select(_ => Unit.Default);

			// Observing ThrownExceptions with an empty handler drops refresh failures instead of
			// passing them to ReactiveUI's default exception handler, so polling goes on after a
			// failed request.
			RefreshStatus.ThrownExceptions.Subscribe(exception =>
			{

			});
		}
	}
}
