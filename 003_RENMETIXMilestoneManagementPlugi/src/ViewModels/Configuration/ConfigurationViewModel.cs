using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.Models.Validation;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin.Services;
using ReactiveUI;
using Splat;
using VideoOS.Platform;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration
{
    /// <summary>
    /// Combines the three parts of a server configuration. Create (new item) and Update (the
    /// selected item's working copy) validate the whole configuration, log in to the platform if
    /// needed, register the chosen node, create or update the VMS interface and run the connection
    /// checks. A failure is handed to HandleCreateError, where the user may save anyway
    /// (ForceCreate) or cancel.
    /// </summary>
    public class ConfigurationViewModel : ReactiveObject
    {
        private readonly GeneralConfigurationViewModel general;
        private readonly C3ConfigurationViewModel c3;
        private readonly MilestoneConfigurationViewModel milestone;
        private readonly bool isUpdate;
        private readonly C3ServerConfiguration workingCopy;

        /// <summary>
        /// The combined configuration that is validated, set up on the platform and saved.
        /// </summary>
        private readonly C3ServerConfiguration config = new C3ServerConfiguration();
        private readonly ServerConfigValidator validator;

        public ConfigurationViewModel(GeneralConfigurationViewModel general, C3ConfigurationViewModel c3, MilestoneConfigurationViewModel milestone, bool isUpdate)
        {
            this.general = general;
            this.c3 = c3;
            this.milestone = milestone;
            this.isUpdate = isUpdate;
            workingCopy = Locator.Current.GetService<C3ServerConfiguration>("workingCopy");

            // The interface is tested and saved on the platform that is being entered.
            milestone.CreateProxy = c3.CreateProxy;

            // Every rule applies when the whole configuration is saved, touched or not.
            validator = new ServerConfigValidator(new ChangeObserver(config))
            {
                IgnoreEmptyC3ServerConfigFlag = false,
                IgnoreEmptyMilestoneConfigFlag = false
            };

            HandleCreateError = new Interaction<string, ErrorRecoveryOption>();

            // Both emit only when the configuration was saved; after a failure the error handler
            // decides.
            Create = ReactiveCommand.CreateFromObservable(() => Observable.FromAsync(SaveTask).Where(saved => saved).Select(_ => Unit.Default));
            Update = ReactiveCommand.CreateFromObservable(() => Observable.FromAsync(SaveTask).Where(saved => saved).Select(_ => Unit.Default));
            ForceCreate = ReactiveCommand.Create(Save);
        }

        #region Properties

        /// <summary>
        /// The item to store after Create or ForceCreate; null while nothing was created.
        /// </summary>
        public Item ToSave { get; private set; }

        /// <summary>
        /// Creates a new server configuration (OK of the add dialog).
        /// </summary>
        public ReactiveCommand<Unit, Unit> Create { get; }

        /// <summary>
        /// Applies the edits to the selected item's working copy (Apply in the Configuration tab).
        /// </summary>
        public ReactiveCommand<Unit, Unit> Update { get; }

        /// <summary>
        /// Saves the configuration of the last Create or Update without the checks that failed.
        /// </summary>
        public ReactiveCommand<Unit, Unit> ForceCreate { get; }

        /// <summary>
        /// Asked with the error message when a check failed: RETRY saves anyway, CANCEL does not.
        /// </summary>
        public Interaction<string, ErrorRecoveryOption> HandleCreateError { get; }

        #endregion

        #region Private methods

        private async Task<bool> SaveTask()
        {
            Merge();

            if (!await Validate())
            {
                return false;
            }

            var errors = new List<string>();
            try
            {
                await SetUpPlatform();

                var tests = c3.CreateProxy().Tests();
                errors.AddRange(new[] { await tests.TestLogin(config), await tests.TestNode(config), await tests.TestInterface(config) }
                    .Where(test => !test.IsOK)
                    .Select(test => test.Message));
            }
            catch (Exception exception)
            {
                errors.Add(exception.Message);
            }

            if (errors.Count > 0)
            {
                await HandleCreateError.Handle(string.Join(Environment.NewLine, errors.Select(error => error.Trim())));
                return false;
            }

            Save();
            return true;
        }

        /// <summary>
        /// Copies the three parts into the combined configuration. An update keeps the item's id,
        /// interface id and authentication kind.
        /// </summary>
        private void Merge()
        {
            if (isUpdate)
            {
                config.ObjectId = workingCopy.ObjectId;
                config.DeviceId = workingCopy.DeviceId;
                config.AuthenticationKind = workingCopy.AuthenticationKind;
            }

            config.Name = general.Name;
            config.C3Host = c3.C3Host;
            config.C3Port = c3.C3Port;
            config.C3Username = c3.C3Username;
            config.C3Password = c3.C3Password;
            config.C3APIToken = c3.C3APIToken;
            config.NodeId = c3.SelectedNode?.Id ?? c3.NodeId;
            config.MilestoneHost = milestone.Host;
            config.MilestonePort = milestone.Port;
            config.MilestoneUsername = milestone.Username;
            config.MilestonePassword = milestone.Password;
            config.AnalyticsEventPort = milestone.EventPort;
        }

        /// <summary>
        /// Shows each group's first message in its part; true when there is none.
        /// </summary>
        private async Task<bool> Validate()
        {
            var errors = await validator.ValidateAsync(config);
            string Message(string code) => errors.TryGetValue(code, out var message) ? message : string.Empty;

            general.NameErrorMessage = Message(ServerConfigValidator.NameError);
            c3.NetworkingErrorMessage = Message(ServerConfigValidator.C3NetworkingError);
            c3.CredentialsErrorMessage = Message(ServerConfigValidator.C3CredentialsError);
            milestone.NetworkingErrorMessage = Message(ServerConfigValidator.MilestoneNetworkingError);
            milestone.CredentialsErrorMessage = Message(ServerConfigValidator.MilestoneCredentialsError);
            milestone.EventPortErrorMessage = Message(ServerConfigValidator.AnalyticsEventPortError);

            return errors.Count == 0;
        }

        /// <summary>
        /// Logs in when the token does not match the entered login, registers a detected node and
        /// creates or updates the VMS interface; the ids go into the combined configuration.
        /// </summary>
        private async Task SetUpPlatform()
        {
            if (c3.NeedsLogin)
            {
                await c3.Login.Execute();
                config.C3APIToken = c3.C3APIToken;
            }

            // A detected node is registered; the listed node takes the platform's id, so a second
            // attempt does not register it again.
            if (c3.SelectedNode?.Id == 0)
            {
                c3.SelectedNode.Id = (await c3.CreateProxy().Nodes.CreateAsync(c3.SelectedNode)).Id;
            }

            config.NodeId = c3.SelectedNode?.Id ?? c3.NodeId;
            config.DeviceId = await milestone.SetConfig.Execute(config);
        }

        /// <summary>
        /// Create: the item to store. Update: the values go into the working copy, which the
        /// admin client's Save stores.
        /// </summary>
        private void Save()
        {
            var item = C3ServerConfiguration.ToMilestoneItem(config);
            if (isUpdate)
            {
                workingCopy.SetPropertiesFromMilestoneItem(item);
                return;
            }

            ToSave = item;
        }

        #endregion
    }
}
