/*
 * Runs the admin plug-in's channel jobs end to end on the UI thread through fixture.OnUi. Each
 * test creates its own channels on the platform through the shared C3Proxy, drives a view or view
 * model, and then checks the platform's answers and the VMS configuration read through
 * ManagementServer. The constructor runs before every test: it points the "main" server
 * configuration at the fixture's host and port, logs in, and reuses or creates one node and one
 * interface, so all tests share them. Channels from earlier tests stay on the server, which is why
 * each test picks its own channel names. The helpers at the end show views in real forms and poll
 * with WaitFor until asynchronous work shows up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CefSharp.WinForms;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.ViewModels;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.Milestone.ManagementPlugin.ViewModels.Dialogs;
using RENMETIX.Milestone.ManagementPlugin.Views;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Errors;
using RENMETIX.RestAPI.Interfaces;
using RENMETIX.RestAPI.Login;
using RENMETIX.RestAPI.Nodes;
using ReactiveUI;
using Splat;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using ManagementServer = VideoOS.Platform.ConfigurationItems.ManagementServer;
using Xunit;
using StringConverter = RENMETIX.Milestone.ManagementPlugin.Utils.StringConverter;

namespace ManagementPlugin.Tests
{
    /// <summary>
    /// The channel jobs of the admin plug-in against the platform and VMS stand-ins: the "main" server
    /// points at the platform stand-in with its node and a VMS interface.
    /// </summary>
    [Collection(PluginCollection.Name)]
    public sealed class ChannelTests
    {
        /// <summary>
        /// Both are read from Splat's Locator; the constructor then writes the host, port, token,
        /// node and device into main.
        /// </summary>
        private readonly C3ServerConfiguration main = Locator.Current.GetService<C3ServerConfiguration>("main");
        private readonly C3Proxy proxy = Locator.Current.GetService<C3Proxy>();
        private readonly PluginFixture fixture;

        public ChannelTests(PluginFixture fixture)
        {
            this.fixture = fixture;
            main.C3Host = fixture.Host;
            main.C3Port = fixture.Port.ToString();
            // A constructor cannot await, so the login blocks on Result; any later call needs this
            // token on main.
            main.C3APIToken = proxy.Login.LoginAsync(new LoginData { Username = "admin", Password = "admin" }).Result.APIToken;
            // The platform stand-in's network has this node, so it reports it online.
            main.NodeId = (proxy.Nodes.ListAsync().Result.FirstOrDefault(n => n.Hostname == "localhost" && n.Port == 44445)
                           ?? proxy.Nodes.CreateAsync(new Node { Name = "Local node", Hostname = "localhost", Port = 44445 }).Result).Id;
            // Takes whatever interface the platform lists first, and creates a VMS interface of
            // kind Milestone only when none exists, so DeviceId may belong to an interface made
            // elsewhere.
            main.DeviceId = (proxy.Interfaces.ListAsync().Result.FirstOrDefault()
                             ?? proxy.Interfaces.CreateAsync(new Interface { Name = "VMS", Hostname = "localhost", Port = 80, Username = "admin", InterfaceType = InterfaceKind.Milestone }).Result).Id;
        }

        #region Jobs

        [Fact]
        public Task ChannelList_ShowsTheServersChannelsByProductWithLiveStatus() => fixture.OnUi(async () =>
        {
            // The list is expected to show every non-Default channel on the server, including
            // those left by earlier tests; the Channel made with no product must not appear.
            var fence = await NewChannel(C3ProductKind.ArealVis, "North fence");
            await NewChannel(C3ProductKind.CountVis, "Door count");
            await proxy.Channels.CreateAsync(new Channel { Name = "Other product", NodeId = main.NodeId });
            var listed = (await proxy.Channels.ListAsync()).Count(c => c.Product != C3ProductKind.Default);

            using (var form = Show(new ChannelView()))
            {
                main.ObjectId = Guid.NewGuid().ToString();
                var olv = PluginFixture.Find<ObjectListView>(form).Single();
                await WaitFor(() => olv.Items.Count == listed && olv.Enabled);

                // Groups are titled per product: an ArealVis channel falls under "Perimeter - …"
                // and a CountVis channel under "Count - …".
                Assert.Contains(olv.Groups.Cast<ListViewGroup>(), g => g.Header.StartsWith("Perimeter - "));
                Assert.Contains(olv.Groups.Cast<ListViewGroup>(), g => g.Header.StartsWith("Count - "));
                Assert.DoesNotContain(olv.Items.Cast<ListViewItem>(), i => i.Text == "Other product");
                var row = Row(olv, fence.Id);
                var node = (await proxy.Nodes.GetAsync(main.NodeId)).Name;
                // The node column shows the node's name as the platform reports it.
                Assert.Contains(row.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == node);
                // The first status arrives after the rows are built and repaints them.
                await WaitFor(() => row.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == Strings.LabelOnline));
            }
        });

        [Fact]
        public Task AddChannel_CreatesItOnThePlatformWithItsVmsItemsAndOpensTheEdit() => fixture.OnUi(async () =>
        {
            using (var list = new ChannelListViewModel())
            {
                // Takes the first camera found in the add dialog's camera tree; the handler below
                // runs a second dialog model's Create command with that camera.
                var camera = FirstCamera(new CreateChannelViewModel().Cameras);
                string edited = null;
                list.AddChannelInteraction.RegisterHandler(async interaction =>
                {
                    // EditAfterwards is set, so the list follows the add with
                    // EditChannelInteraction; that handler records the page path and answers OK.
                    var dialog = new CreateChannelViewModel { Product = C3ProductKind.ObjectVis, Name = "Gate 7", SelectedCamera = camera, EditAfterwards = true };
                    await dialog.Create.Execute();
                    interaction.SetOutput(dialog.Result);
                });
                list.EditChannelInteraction.RegisterHandler(interaction =>
                {
                    edited = interaction.Input;
                    interaction.SetOutput(DialogResult.OK);
                });

                await list.AddChannel.Execute();

                var entry = list.Channels.Items.Single(c => c.Name == "Gate 7");
                var created = await proxy.Channels.GetAsync(entry.Id);
                // The new channel must sit on main's node, stream from the chosen camera's profile
                // and carry one alert that points at main's device.
                Assert.Equal(main.NodeId, created.NodeId);
                Assert.Equal(camera.Id, created.Stream.ProfileId.ToString());
                Assert.Equal(main.DeviceId, created.Alerts.Single().MilestoneAlert.Id);
                Assert.Equal($"channels/core/objectvis/{entry.Id}", edited);
                var rules = new[] { "Gate 7 - Rule 1", "Gate 7 - Rule 2" };
                // An ObjectVis channel is expected to get two analytics events named "{name} -
                // Rule 1" and "Rule 2" at once.
                Assert.All(rules, rule => Assert.Contains(Vms().AnalyticsEventFolder.AnalyticsEvents, e => e.Name == rule));
                // The alarm definitions follow about ten seconds later.
                await WaitFor(() => rules.All(rule => Vms().AlarmDefinitionFolder.AlarmDefinitions.Any(d => d.Name == rule)));
                // Every one of those alarm definitions must have the chosen camera as its source,
                // in the form "Camera[{id}]".
                Assert.All(Vms().AlarmDefinitionFolder.AlarmDefinitions.Where(d => rules.Contains(d.Name)),
                    d => Assert.Equal($"Camera[{camera.Id}]", d.SourceList));
            }
        });

        [Fact]
        public Task VmsItems_OfAChannelWithTwoAlertsHoldEachAlarmDefinitionOnce() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.ObjectVis, "Dock gate");
            // Adds the same alert object a second time; two alerts must still give each rule's
            // alarm definition only once.
            channel.Alerts.Add(channel.Alerts.Single());
            CreateVmsItems(channel);

            var rules = new[] { "Dock gate - Rule 1", "Dock gate - Rule 2" };
            await WaitFor(() => rules.All(rule => Vms().AlarmDefinitionFolder.AlarmDefinitions.Any(d => d.Name == rule)));
            // Waits one more second after both definitions appear, so a late duplicate would still
            // be counted.
            await Task.Delay(1000);
            Assert.Equal(2, Vms().AlarmDefinitionFolder.AlarmDefinitions.Count(d => rules.Contains(d.Name)));
        });

        [Fact]
        public Task EditChannel_ReloadsItAndRestoresMissingVmsItems() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.ArealVis, "Parking");
            CreateVmsItems(channel);
            using (var list = await ListOf(channel))
            {
                string page = null;
                list.EditChannelInteraction.RegisterHandler(async interaction =>
                {
                    // What the web page does: the channel is renamed on the platform, and meanwhile
                    // an analytics event of the channel has gone from the VMS.
                    page = interaction.Input;
                    await proxy.Channels.UpdateAsync(channel.Id, new Channel { Id = channel.Id, Name = "Parking west", NodeId = channel.NodeId });
                    RemoveEvent("Parking - Rule 1");
                    interaction.SetOutput(DialogResult.Cancel);
                });

                // Channels is looked up by platform id. After the edit dialog closes, the list
                // must show the new name and the removed event must be back in the VMS.
                await list.EditChannel.Execute(list.Channels.Lookup(channel.Id).Value);

                Assert.Equal($"channels/core/arealvis/{channel.Id}", page);
                Assert.Equal("Parking west", list.Channels.Lookup(channel.Id).Value.Name);
                Assert.Contains(Vms().AnalyticsEventFolder.AnalyticsEvents, e => e.Name == "Parking - Rule 1");
            }
        });

        [Fact]
        public Task DeleteChannel_AfterYesIsGoneEverywhere_NoKeepsIt() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.ArealVis, "Loading dock");
            CreateVmsItems(channel);
            using (var list = await ListOf(channel))
            {
                // The handler reads answer from this closure, so changing it below changes the
                // reply for the second delete without registering again.
                var answer = DialogResult.No;
                list.DeleteChannelInteraction.RegisterHandler(interaction => interaction.SetOutput(answer));

                await list.DeleteChannel.Execute(list.Channels.Lookup(channel.Id).Value);
                Assert.True(list.Channels.Lookup(channel.Id).HasValue);
                Assert.Equal("Loading dock", (await proxy.Channels.GetAsync(channel.Id)).Name);

                answer = DialogResult.Yes;
                await list.DeleteChannel.Execute(list.Channels.Lookup(channel.Id).Value);
                Assert.False(list.Channels.Lookup(channel.Id).HasValue);
                // Once the channel is deleted, reading it from the platform throws C3Exception,
                // and no VMS event named after it remains.
                await Assert.ThrowsAsync<C3Exception>(() => proxy.Channels.GetAsync(channel.Id));
                Assert.DoesNotContain(Vms().AnalyticsEventFolder.AnalyticsEvents, e => e.Name.StartsWith("Loading dock - "));
            }
        });

        [Fact]
        public Task VerifyAll_FromTheContextMenu_RestoresMissingItemsAndShowsTheCounts() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.ArealVis, "Fence east");
            // NewChannel makes no VMS items, so verifying finds all of them missing. The expected
            // (2, 2) matches the two rules of an areal channel, and afterwards its two events
            // exist.
            var counts = await VerifyFromContextMenu(channel, Strings.ContextMenuVerifyAll);

            Assert.Equal(Tuple.Create(2, 2), counts);
            Assert.Equal(2, Vms().AnalyticsEventFolder.AnalyticsEvents.Count(e => e.Name.StartsWith("Fence east - ")));
        });

        [Fact]
        public Task UpgradeDowngrade_FlipsTheCoreFlagOnThePlatformAndInTheList() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.ObjectVis, "Yard");
            using (var list = await ListOf(channel))
            {
                // One run flips IsCore of a channel that was created as core, both on the platform
                // and in the list's entry; the product is kept.
                await list.UpgradeDowngradeChannel.Execute(list.Channels.Lookup(channel.Id).Value);

                var updated = await proxy.Channels.GetAsync(channel.Id);
                Assert.False(updated.IsCore);
                Assert.Equal(C3ProductKind.ObjectVis, updated.Product);
                Assert.False(list.Channels.Lookup(channel.Id).Value.IsCore);
            }
        });

        [Fact]
        public Task ShowHideVideo_OpensTheSelectedChannelsCameraAndClosesItAgain() => fixture.OnUi(async () =>
        {
            var channel = await NewChannel(C3ProductKind.CountVis, "Lobby count");

            using (var form = Show(new ChannelView()))
            {
                main.ObjectId = Guid.NewGuid().ToString();
                var olv = PluginFixture.Find<ObjectListView>(form).Single();
                var viewer = PluginFixture.Find<AdminImageViewerControl>(form).Single();
                var button = PluginFixture.Find<Button>(form).Single(b => b.Text == Strings.ShowStreamButtonLabel);
                await WaitFor(() => olv.Items.Cast<OLVListItem>().Any(i => ((ChannelListEntry)i.RowObject).Id == channel.Id));

                // Selects the row by a left click, so the show button opens that channel's camera,
                // whose Guid is its stream's ProfileId; a second click must close it and restore
                // the label.
                olv.PerformCellClick(Row(olv, channel.Id).RowObject, 0, MouseButtons.Left);
                button.PerformClick();
                await WaitFor(() => viewer.OpenedCamera != Guid.Empty);
                Assert.Equal(Guid.Parse(channel.Stream.ProfileId.ToString()), viewer.OpenedCamera);
                Assert.Equal(Strings.HideStreamButtonLabel, button.Text);

                button.PerformClick();
                await WaitFor(() => viewer.OpenedCamera == Guid.Empty);
                Assert.Equal(Strings.ShowStreamButtonLabel, button.Text);
            }
        });

        [Fact]
        public Task WebTabs_EachShowsItsPageOfTheSelectedServer() => fixture.OnUi(async () =>
        {
            using (var form = Show(new MainView()))
            {
                var server = $"{main.C3Host}:{main.C3Port}/";
                var tabs = PluginFixture.Find<TabControl>(form).First();
                // Each tab text is paired with a path under the server; the web client's empty
                // path gives just "host:port/".
                foreach (var (tab, page) in new[] { ("Web Client", ""), ("Licensing", "licensing/core"), ("Event Log", "eventlog"),
                    ("System Log", "v2/#/system/syslog"), ("Face Log", "v2/#/facevis/facelog"), ("LPR Log", "v2/#/lpr/platelog") })
                {
                    // A page is loaded when its tab is first shown.
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab);
                    var browser = PluginFixture.Find<ChromiumWebBrowser>(tabs.SelectedTab).Single();
                    await WaitFor(() => browser.Address == server + page);
                }
            }
        });

        #endregion

        #region Rules

        [Fact]
        public void UpTimeColumn_ReadsThePlatformsSeconds()
        {
            // 3725 seconds is 1 h 2 min 5 s, shown as "01:02:05".
            Assert.Equal("01:02:05", StringConverter.TimeStampToTimeLabel(3725L));
        }

        [Fact]
        public Task Filter_NarrowsTheRowsToMatchingText() => fixture.OnUi(async () =>
        {
            var gate = await NewChannel(C3ProductKind.ArealVis, "Filter gate");
            var lobby = await NewChannel(C3ProductKind.ObjectVis, "Filter lobby");
            var view = new ChannelListView();
            using (var form = Show(view))
            {
                // Initialize gets a LoadResult holding only these two channels, so exactly two
                // rows are shown whatever else is on the server.
                await view.ViewModel.Initialize.Execute(await LoadResultOf(gate, lobby));
                var olv = PluginFixture.Find<ObjectListView>(form).Single();
                var filter = PluginFixture.Find<TextBox>(form).Single();
                Assert.Equal(2, olv.Items.Count);

                // "LOBBY" keeps "Filter lobby", so matching ignores case; clearing the text brings
                // both rows back.
                filter.Text = "LOBBY";
                Assert.Equal(new[] { "Filter lobby" }, olv.Items.Cast<ListViewItem>().Select(i => i.Text));

                filter.Text = "";
                Assert.Equal(2, olv.Items.Count);
            }
        });

        [Fact]
        public Task VerifyChannel_CountsMissingEventsAndOnlyTheAlarmDefinitionsOfItsAlerts() => fixture.OnUi(async () =>
        {
            // A count channel has enter and leave events per zone and no alerts.
            var channel = await NewChannel(C3ProductKind.CountVis, "Turnstile");
            var counts = await VerifyFromContextMenu(channel, string.Format(Strings.ContextMenutVerifySelected, "Turnstile"));

            // No alerts means no alarm definitions: the second count is 0 and none is created.
            Assert.Equal(Tuple.Create(4, 0), counts);
            Assert.Equal(0, Vms().AlarmDefinitionFolder.AlarmDefinitions.Count(d => d.Name.StartsWith("Turnstile - ")));
        });

        #endregion

        #region Helpers

        /// <summary>
        /// Builds a new ManagementServer on the master site on every call.
        /// </summary>
        private static ManagementServer Vms() => new ManagementServer(EnvironmentManager.Instance.MasterSite);

        /// <summary>
        /// Searches depth first: a non-camera entry is replaced by the first camera among its
        /// children, or by null. FirstOrDefault then skips the nulls, so a tree with no camera, or
        /// an empty one, gives null.
        /// </summary>
        private static CameraListEntry FirstCamera(IEnumerable<CameraListEntry> entries) =>
            entries.Select(e => e.IsCamera ? e : FirstCamera(e.Children)).FirstOrDefault(e => e != null);

        /// <summary>
        /// Single throws when the channel has no row or has more than one.
        /// </summary>
        private static OLVListItem Row(ObjectListView olv, int id) =>
            olv.Items.Cast<OLVListItem>().Single(i => ((ChannelListEntry)i.RowObject).Id == id);

        /// <summary>
        /// A channel created on the platform by the add dialog's view model, without its VMS items.
        /// </summary>
        private static async Task<Channel> NewChannel(C3ProductKind product, string name)
        {
            var dialog = new CreateChannelViewModel { Product = product, Name = name };
            dialog.SelectedCamera = FirstCamera(dialog.Cameras);
            // Create gives a pair; Item2 is the channel as the platform created it.
            return (await dialog.Create.Execute()).Item2;
        }

        private static void CreateVmsItems(Channel channel) => new MilestoneService().CreateMilestoneItems(channel);

        private static void RemoveEvent(string name)
        {
            // Removes the one analytics event with that exact name; Single throws if there is none
            // or more than one.
            var task = Vms().AnalyticsEventFolder.RemoveAnalyticsEvent();
            task.ItemSelection = Vms().AnalyticsEventFolder.AnalyticsEvents.Single(e => e.Name == name).Path;
            task.Execute();
        }

        /// <summary>
        /// What the status side gives after passed checks, with only these channels.
        /// </summary>
        private async Task<LoadResult> LoadResultOf(params Channel[] channels) => new LoadResult
        {
            Login = new TestResult { IsOK = true },
            Node = new TestResult { IsOK = true },
            Interface = new TestResult { IsOK = true },
            Nodes = await proxy.Nodes.ListAsync(),
            Channels = channels
        };

        private async Task<ChannelListViewModel> ListOf(Channel channel)
        {
            var list = new ChannelListViewModel();
            // Awaits Initialize, so the channel is already in Channels when the list is returned;
            // the caller disposes it.
            await list.Initialize.Execute(await LoadResultOf(channel));
            return list;
        }

        /// <summary>
        /// Right-clicks the channel's row in a shown channel list, clicks the menu item with that text,
        /// and gives the counts the list was asked to show.
        /// </summary>
        private async Task<Tuple<int, int>> VerifyFromContextMenu(Channel channel, string menuText)
        {
            var view = new ChannelListView();
            using (var form = Show(view))
            {
                Tuple<int, int> counts = null;
                // The handler is registered before Initialize and the click, so no result is
                // missed; counts stays null until it runs.
                view.ViewModel.ShowVerificationResult.RegisterHandler(interaction =>
                {
                    counts = interaction.Input;
                    interaction.SetOutput(Unit.Default);
                });
                await view.ViewModel.Initialize.Execute(await LoadResultOf(channel));
                var olv = PluginFixture.Find<ObjectListView>(form).Single();

                // A right click through PerformCellClick returns the right-click arguments, whose
                // MenuStrip is the row's context menu. The item is clicked by its exact text, and
                // the menu is closed afterwards.
                var menu = ((CellRightClickEventArgs)olv.PerformCellClick(Row(olv, channel.Id).RowObject, 0, MouseButtons.Right)).MenuStrip;
                menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == menuText).PerformClick();
                menu.Close();
                await WaitFor(() => counts != null);
                return counts;
            }
        }

        private static Form Show(Control view)
        {
            // Returns a shown form with the view filling it; callers wrap it in using, which
            // closes the form and disposes the view with it.
            var form = new Form { Width = 1400, Height = 800 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        private static async Task WaitFor(Func<bool> condition)
        {
            // Checks the condition every 100 ms for up to 30 seconds of wall-clock time, and fails
            // the test with "timed out" after that. A condition that is already true returns at
            // once.
            var end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                await Task.Delay(100);
            }
        }

        #endregion
    }
}
