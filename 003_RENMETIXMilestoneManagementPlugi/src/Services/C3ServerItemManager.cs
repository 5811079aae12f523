/*
 * Connects the administration client's item tree to the plugin's server configurations. Items are
 * read, listed, created and deleted in the platform Configuration store under the plugin id and
 * the server kind. Two C3ServerConfiguration objects from the Splat locator share the selected
 * item's state: "main" holds the saved values and supplies the displayed name, and "workingCopy"
 * takes the edits. Selecting an item loads both from it, and saving converts the working copy to
 * an item, stores it and reloads the saved copy. The Test class, reached through the Tests
 * extension on a C3Proxy, checks login, node and interface against the server and maps each
 * failure onto a Result value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DynamicData.Kernel;
using Splat;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Views;
using RENMETIX.Milestone.ManagementPlugin.Views.Configuration;

namespace RENMETIX.Milestone.ManagementPlugin.Services
{
    /// <summary>
    /// ItemManager for the RENMETIX server configuration items shown in the administration client.
    /// </summary>
    public class C3ServerItemManager : ItemManager
    {
        /// <summary>
        /// Platform configuration store used for item lookups, listings and deletions.
        /// </summary>
        private readonly Configuration config;
        /// <summary>
        /// Saved state of the selected item; GetItemName reads it, so a rename shows only after
        /// ValidateAndSaveUserControl has reloaded it.
        /// </summary>
        private readonly C3ServerConfiguration serverConfig;
        /// <summary>
        /// Edit target: SetItemName writes here and ValidateAndSaveUserControl persists it.
        /// </summary>
        private readonly C3ServerConfiguration workingCopy;

        /// <summary>
        /// Detail view, created lazily and kept until ReleaseUserControl disposes it.
        /// </summary>
        private MainView mainView;
        
        /// <summary>
        /// Initializes a new instance of the C3ServerItemManager class.
        /// </summary>
        public C3ServerItemManager()
        {
            // Both configuration objects are resolved only here, so the "main" and "workingCopy"
            // registrations must exist before the manager is constructed.
            config = Configuration.Instance;
            serverConfig = Locator.Current.GetService<C3ServerConfiguration>("main");
            workingCopy = Locator.Current.GetService<C3ServerConfiguration>("workingCopy");
        }

        /// <summary>
        /// Called when a configuration item is selected in the Navigation pane.
        /// </summary>
        /// <returns>UserControl that is automatically drawn in the FlexibleMode window</returns>
        public override UserControl GenerateDetailUserControl()
        {
            // The existing view is reused across calls; a new one is made only after
            // ReleaseUserControl has set the field back to null. The change handler is attached on
            // every call.
            mainView = mainView ?? new MainView() {Dock = DockStyle.Fill};

            mainView.AddConfigurationChangedHandler(ConfigurationChangedByUserHandler);
            return mainView;
        }

        /// <summary>
        /// CreateItem later reads this control's view model, so the control passed to it must be of
        /// this type.
        /// </summary>
        public override UserControl GenerateAddUserControl(Item parentItem, FQID suggestedFqid)
        {
            return new ConfigurationCreateView();
        }

        /// <summary>
        /// Called when UserControl is no longer in use
        /// </summary>
        public override void ReleaseUserControl()
        {
            // The handler is detached before the view is disposed, and the field is cleared so
            // that the next GenerateDetailUserControl builds a fresh view. mainView is
            // dereferenced without a check, so this expects a view to have been generated.
            mainView.ClearConfigurationChangedHandler(ConfigurationChangedByUserHandler);
            mainView.Dispose();
            mainView = null;
        }

        /// <summary>
        /// Called when item is selected
        /// </summary>
        /// <param name="item">Configuration item</param>
        public override void FillUserControl(Item item)
        {
            // Both copies start from the same item, so the working copy's edits are made against
            // the stored values.
            CurrentItem = item;
            serverConfig.SetPropertiesFromMilestoneItem(CurrentItem);
            workingCopy.SetPropertiesFromMilestoneItem(CurrentItem);
        }

        /// <summary>
        /// Used when nothing is selected. It clears the current item and blanks only the saved
        /// copy's ObjectId, so the working copy keeps its previous values.
        /// </summary>
        public override void FillUserControl()
        {
            CurrentItem = null;
            serverConfig.ObjectId = string.Empty;
        }

        /// <summary>
        /// Return current name of selected item
        /// </summary>
        /// <returns>name</returns>
        public override string GetItemName()
        {
            // Returns the saved name, not the working copy's, so unsaved renames are not shown.
            return serverConfig.Name;
        }

        /// <summary>
        /// Sets the name on the working copy of the selected item
        /// </summary>
        /// <param name="name"></param>
        public override void SetItemName(string name)
        {
            workingCopy.Name = name;
        }

        /// <summary>
        /// Always returns true, because nothing in this method can reject the save. The order
        /// matters: the item is built from the working copy, stored, and then fed back into the
        /// saved copy so that GetItemName and later edits see the stored values.
        /// </summary>
        public override bool ValidateAndSaveUserControl()
        {
            CurrentItem = C3ServerConfiguration.ToMilestoneItem(workingCopy);
            Configuration.Instance.SaveItemConfiguration(C3PluginDefinition.C3PluginId, CurrentItem);
            serverConfig.SetPropertiesFromMilestoneItem(CurrentItem);
            return true;
        }

        /// <summary>
        /// Stores the item prepared by the add view's view model as it is. With a control of
        /// another type, the as-cast yields null and the member access throws.
        /// </summary>
        public override Item CreateItem(Item parentItem, FQID suggestedFQID, UserControl addUserControl)
        {
            CurrentItem = (addUserControl as ConfigurationCreateView).ViewModel.ToSave;
            Configuration.Instance.SaveItemConfiguration(C3PluginDefinition.C3PluginId, CurrentItem);
            return CurrentItem;
        }

        /// <summary>
        /// Looks the item up by ObjectId, only within this plugin id and the server kind.
        /// </summary>
        public override Item GetItem(FQID fqid)
        {
            return config.GetItemConfiguration(C3PluginDefinition.C3PluginId, C3PluginDefinition.C3ServerKind, fqid.ObjectId);
        }

        public override List<Item> GetItems()
        {
            return config.GetItemConfigurations(C3PluginDefinition.C3PluginId, null, C3PluginDefinition.C3ServerKind);
        }

        public override List<Item> GetItems(Item parentItem)
        {
            return config.GetItemConfigurations(C3PluginDefinition.C3PluginId, parentItem, C3PluginDefinition.C3ServerKind);
        }

        public override void DeleteItem(Item item)
        {
            config.DeleteItemConfiguration(C3PluginDefinition.C3PluginId, item);
        }
    }

    /// <summary>
    /// Lets callers write proxy.Tests().TestLogin(config) and so on; each call wraps the proxy in a
    /// new Test.
    /// </summary>
    public static class C3TestExtensions
    {
        public static Test Tests(this RENMETIX.RestAPI.C3Proxy @this)
        {
            return new Test(@this);
        }
    }

    /// <summary>
    /// Connection checks against the server. Each check returns a fresh TestResult whose IsOK is
    /// set to true only when that check passes, and whose Result and Message describe the failure
    /// that was found.
    /// </summary>
    public class Test
    {
        private readonly RENMETIX.RestAPI.C3Proxy c3Proxy;

        public Test(RENMETIX.RestAPI.C3Proxy c3Proxy)
        {
            this.c3Proxy = c3Proxy;
        }

        /// <summary>
        /// IsOK becomes true only when the proxy reports a logged-in session. A false answer
        /// returns the result unchanged, with no Result or Message set. Exceptions other than
        /// C3Exception propagate to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.TestResult> TestLogin(Common.Models.C3ServerConfiguration config)
        {
            var result = new Models.TestResult();

            try
            {
                if (await c3Proxy.Login.IsLoggedInAsync())
                {
                    result.IsOK = true;
                }
            }
            catch (RENMETIX.RestAPI.Errors.C3Exception c3)
            {
                // Status 401 means the credentials were refused, and an inner WebException marks a
                // transport-level failure, which counts as unavailable; anything else is a general
                // error. In each case the exception text becomes the message.
                if (c3.HttpStatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    result.Result = Common.Models.Result.Unauthorized;
                }
                else if (c3.InnerException is System.Net.WebException)
                {
                    result.Result = Common.Models.Result.Unavailable;
                }
                else
                {
                    result.Result = Common.Models.Result.Error;
                }

                result.Message = c3.Message;
            }

            return result;
        }

        /// <summary>
        /// Makes two calls: it fetches the node by id, then searches the status list for an entry
        /// with that node's id. Only an entry that is present and online counts as OK, and a
        /// missing entry is reported as offline, the same as an offline one.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.TestResult> TestNode(Common.Models.C3ServerConfiguration config)
        {
            var result = new Models.TestResult();

            // A missing node is reported as such, without a lookup of id 0.
            if (config.NodeId == 0)
            {
                result.Result = Common.Models.Result.NodeNotSelected;
                result.Message = "No Node is configured for this server.";
                return result;
            }

            try
            {
                var node = await c3Proxy.Nodes.GetAsync(config.NodeId);
                var status = (await c3Proxy.Status.GetAsync()).FirstOrOptional(x => x.NodeId == node.Id);

                if (status.HasValue && status.Value.IsOnline)
                {
                    result.IsOK = true;
                }
                else
                {
                    result.Result = Common.Models.Result.NodeOffline;
                    result.Message = $"Node {node.Name} is offline.";
                }
            }
            catch (RENMETIX.RestAPI.Errors.C3Exception c3)
            {
                // A 404 from either the node or the status request is reported as NodeNotFound.
                if (c3.HttpStatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    result.Result = Common.Models.Result.NodeNotFound;
                }
                else
                {
                    result.Result = Common.Models.Result.Error;
                }

                result.Message = c3.Message;
            }

            return result;
        }

        /// <summary>
        /// Works in two stages: the first fetches the interface and checks that it is of the
        /// Milestone kind, and the second asks the server to test it. A failure result from the
        /// first stage skips the second.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.TestResult> TestInterface(Common.Models.C3ServerConfiguration config)
        {
            var result = new Models.TestResult();

            // Declared outside the try so the second stage can see it; it stays null if the lookup
            // threw.
            RENMETIX.RestAPI.Interfaces.Interface @interface = null;

            // As in TestNode, a missing interface is reported without a lookup of id 0.
            if (config.DeviceId == 0)
            {
                result.Result = Common.Models.Result.InterfaceNotSelected;
                result.Message = "No Milestone Interface is configured for this server.";
                return result;
            }

            try
            {
                @interface = await c3Proxy.Interfaces.GetAsync(config.DeviceId);

                // A wrong type sets a failure result, so IsOK stays false and the live test is
                // skipped.
                if (@interface.InterfaceType != RENMETIX.RestAPI.Interfaces.InterfaceKind.Milestone)
                {
                    result.Result = Common.Models.Result.InterfaceWrongType;
                    result.Message = $"Interface {@interface.Name} is not a Milestone interface.";
                }
            }
            catch (RENMETIX.RestAPI.Errors.C3Exception c3)
            {
                if (c3.HttpStatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    result.Result = Common.Models.Result.InterfaceNotFound;
                }
                else
                {
                    result.Result = Common.Models.Result.Error;
                }

                result.Message = c3.Message;
            }

            try
            {
                // Only an interface that was fetched and passed the type check is tested live; the
                // null check covers a lookup that threw.
                if ((result.Result == Common.Models.Result.OK) && (@interface != null))
                {
                    await c3Proxy.Interfaces.Test(@interface);
                    result.IsOK = true;
                }
            }
            catch (RENMETIX.RestAPI.Errors.C3Exception c3)
            {
                // Any C3Exception here, whatever its status code, counts as the interface being
                // offline.
                result.Result = Common.Models.Result.InterfaceOffline;
                result.Message = c3.Message;
            }

            return result;
        }
    }
}
