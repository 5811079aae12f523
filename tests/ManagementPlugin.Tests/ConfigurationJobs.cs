/*
 * Drives the plug-in's single item manager the way the admin client does, against the fixture's
 * platform server and on the fixture's UI thread. AddServer fills the three field groups of the
 * add control, runs its Create command and then asks the manager to create the item, and every
 * test here starts from a server added that way. The tests then check what the stored item holds,
 * the edit, apply, save, rename and delete cycle on the detail control, and the status view
 * model's check of the selected server, including a failed login. The collection attribute puts
 * these tests in the shared plug-in collection, so xUnit runs them one after another with the
 * other tests in it.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using Splat;
using RENMETIX.Milestone.Common;
using RENMETIX.Milestone.ManagementPlugin.Models;
using RENMETIX.Milestone.ManagementPlugin.ViewModels;
using RENMETIX.Milestone.ManagementPlugin.Views;
using RENMETIX.Milestone.ManagementPlugin.Views.Configuration;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using Xunit;

namespace ManagementPlugin.Tests
{
    /// <summary>
    /// The server configuration jobs as the admin client runs them through the plug-in's item manager.
    /// </summary>
    [Collection(PluginCollection.Name)]
    public class ConfigurationJobs
    {
        private readonly PluginFixture fixture;

        public ConfigurationJobs(PluginFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Single throws unless the plug-in exposes exactly one item node, so a second node kind
        /// would break every test that uses this property.
        /// </summary>
        private ItemManager Manager => fixture.Plugin.ItemNodes.Single().ItemManager;

        /// <summary>
        /// Fills the add dialog's control as a user would and presses its OK (Create); then the host
        /// calls CreateItem.
        /// </summary>
        internal static async Task<Item> AddServer(PluginFixture fixture, string name)
        {
            var manager = fixture.Plugin.ItemNodes.Single().ItemManager;
            // Both arguments are null, and the cast throws if the manager returns any control
            // other than ConfigurationCreateView.
            var view = (ConfigurationCreateView)manager.GenerateAddUserControl(null, null);
            // Each group view is found by walking the control tree, and Single requires it to
            // appear exactly once in the dialog.
            PluginFixture.Find<GeneralConfigurationView>(view).Single().ViewModel.Name = name;
            var c3 = PluginFixture.Find<C3ConfigurationView>(view).Single().ViewModel;
            c3.C3Host = fixture.Host;
            c3.C3Port = fixture.Port.ToString();
            c3.C3Username = "admin";
            c3.C3Password = "admin";
            var milestone = PluginFixture.Find<MilestoneConfigurationView>(view).Single().ViewModel;
            milestone.Host = "localhost";
            milestone.Username = "vms";
            milestone.Password = "secret";

            // Awaiting an observable that completes without a value throws, so DefaultIfEmpty lets
            // Create finish quietly whether or not it emits.
            await view.ViewModel.Create.Execute().DefaultIfEmpty();
            // CreateItem is called only after Create has completed, so it reads the control once
            // the command's work is done.
            return manager.CreateItem(null, null, view);
        }

        [Fact]
        public Task AddServer_SavesItemUnderPluginIdAndKind() => fixture.OnUi(async () =>
        {
            var item = await AddServer(fixture, "Added server");

            var stored = Configuration.Instance.GetItemConfiguration(MilestoneGuids.C3ManagementPluginId, MilestoneGuids.C3ServerKind, item.FQID.ObjectId);
            Assert.Equal("Added server", stored.Name);
            Assert.Equal(fixture.Host, stored.Properties["c3Host"]);
            Assert.Equal(fixture.Port.ToString(), stored.Properties["c3Port"]);
            // AddServer never sets the token, node id or device id, so these asserts check that
            // Create filled them in.
            Assert.NotEmpty(stored.Properties["c3APIToken"]);
            Assert.NotEqual("0", stored.Properties["nodeId"]);
            Assert.NotEqual("0", stored.Properties["deviceId"]);
        });

        [Fact]
        public Task SelectedServer_EditApplySaveRenameDelete() => fixture.OnUi(async () =>
        {
            var item = await AddServer(fixture, "Edited server");
            var changes = 0;
            // The handler is attached after AddServer, so only changes made from here on are
            // counted.
            Manager.ConfigurationChangedByUser += (s, e) => changes++;

            var mainView = (MainView)Manager.GenerateDetailUserControl();
            Manager.FillUserControl(item);
            var configView = PluginFixture.Find<ConfigurationUpdateView>(mainView).Single();
            PluginFixture.Find<MilestoneConfigurationView>(configView).Single().ViewModel.EventPort = "9191";
            // Applying the edited event port must raise exactly one user change, as the assert
            // below requires.
            await configView.ViewModel.Update.Execute().DefaultIfEmpty();

            Assert.Equal(1, changes);
            // The save writes the edit to the item property "analyticsEventPort", which a fresh
            // GetItem then returns.
            Assert.True(Manager.ValidateAndSaveUserControl());
            Assert.Equal("9191", Manager.GetItem(item.FQID).Properties["analyticsEventPort"]);

            // A rename reaches the stored item only after another save, which is why
            // ValidateAndSaveUserControl is called again.
            Manager.SetItemName("Renamed server");
            Manager.ValidateAndSaveUserControl();
            Assert.Equal("Renamed server", Manager.GetItem(item.FQID).Name);
            Assert.Equal("Renamed server", Manager.GetItemName());

            // Once deleted, GetItem returns null for the same FQID; the detail control is released
            // last.
            Manager.DeleteItem(item);
            Assert.Null(Manager.GetItem(item.FQID));
            Manager.ReleaseUserControl();
        });

        [Fact]
        public Task Status_ChecksSelectedServerAndLoadsNodes() => fixture.OnUi(async () =>
        {
            var item = await AddServer(fixture, "Checked server");
            Manager.FillUserControl(item);

            // LoadResult starts null, so the wait skips nulls and takes the first result, failing
            // after 30 seconds rather than hanging.
            var status = new StatusViewModel();
            var result = await status.WhenAnyValue(x => x.LoadResult).Where(r => r != null).FirstAsync().Timeout(TimeSpan.FromSeconds(30));

            Assert.Equal(Status.Initialized, result.GetStatus());
            Assert.NotEmpty(result.Nodes);

            // A token the platform does not know fails the login, with the platform's reason.
            var main = Locator.Current.GetService<RENMETIX.Milestone.Common.Models.C3ServerConfiguration>("main");
            // Overwriting the token on the shared configuration registered as "main" makes the
            // next Check log in with it.
            main.C3APIToken = "unknown";
            await status.Check.Execute();

            Assert.Equal(Status.NotInitialized, status.LoadResult.GetStatus());
            Assert.Equal(RENMETIX.Milestone.Common.Models.Result.Unauthorized, status.LoadResult.Login.Result);
            Assert.Contains("auth/test", status.LoadResult.Login.Message);
        });
    }
}
