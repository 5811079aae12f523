/*
 * Holds the text of the VMS interface form and turns it into REST calls on the analytics platform.
 * The constructor fills the fields, either from the shared working copy resolved through Splat or
 * from the factory defaults. It then builds the three commands and the change watchers. Every
 * later edit of the five inputs reruns the validator, whose errors are split by code into three
 * message properties the view can show. Test and SetConfig both call CreateProxy when they run, so
 * it must be assigned before either command executes.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.Milestone.ManagementPlugin.Utils;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Interfaces;
using RENMETIX.RestAPI.ObjectFactory;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration
{
    /// <summary>
    /// The "VMS Interface Configuration" part: how the analytics platform reaches the VMS (host,
    /// port, Windows credentials, and the port the VMS receives analytics events on).
    /// </summary>
    public class MilestoneConfigurationViewModel : ReactiveObject
    {
        /// <summary>
        /// Built with this view model, and given a snapshot wrapper of the five text fields on each
        /// validation run.
        /// </summary>
        private readonly MilestoneConfigValidator validator;

        private string _host = string.Empty;
        private string _port = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;
        private string _eventPort = string.Empty;
        /// <summary>
        /// Start false and turn true at the first edit after construction; nothing in this class
        /// sets them back to false.
        /// </summary>
        private bool _isHostChanged;
        private bool _isUsernameChanged;
        private bool _isPasswordChanged;
        private string _networkingErrorMessage = string.Empty;
        private string _credentialsErrorMessage = string.Empty;
        private string _eventPortErrorMessage = string.Empty;

        /// <summary>
        /// In update mode the fields follow the working copy of the selected item; a new
        /// configuration starts with the default ports.
        /// </summary>
        public MilestoneConfigurationViewModel(bool isUpdate)
        {
            validator = new MilestoneConfigValidator(this);

            if (isUpdate)
            {
                // WhenAnyValue emits the current value on subscribing, so each field is filled at
                // once and then follows later changes of the working copy; values flow only one
                // way here, from the working copy into these fields.
                var workingCopy = Locator.Current.GetService<C3ServerConfiguration>("workingCopy");
                workingCopy.WhenAnyValue(x => x.MilestoneHost).Subscribe(value => Host = value);
                workingCopy.WhenAnyValue(x => x.MilestonePort).Subscribe(value => Port = value);
                workingCopy.WhenAnyValue(x => x.MilestoneUsername).Subscribe(value => Username = value);
                workingCopy.WhenAnyValue(x => x.MilestonePassword).Subscribe(value => Password = value);
                workingCopy.WhenAnyValue(x => x.AnalyticsEventPort).Subscribe(value => EventPort = value);
            }
            else
            {
                // The defaults hold numeric ports, stored here as text because the form edits
                // strings; Host stays empty.
                var defaults = C3CoreDefaultsFactory.CreateDefaultObject<Interface>(string.Empty);
                Port = defaults.Port.ToString();
                EventPort = defaults.EventPort.ToString();
            }

            Test = ReactiveCommand.CreateFromTask(TestTask);
            DetectMilestoneConfig = ReactiveCommand.Create(DetectMilestoneConfigFunc);
            SetConfig = ReactiveCommand.CreateFromTask<C3ServerConfiguration, int>(SetConfigTask);

            // The host and credential rules apply once the user has edited that field.
            this.WhenAnyValue(x => x.Host).Skip(1).Subscribe(_ => IsHostChanged = true);
            this.WhenAnyValue(x => x.Username).Skip(1).Subscribe(_ => IsUsernameChanged = true);
            this.WhenAnyValue(x => x.Password).Skip(1).Subscribe(_ => IsPasswordChanged = true);
            // As with the change flags, Skip(1) drops the value WhenAnyValue emits on subscribing,
            // so no validation messages appear before the first edit. Values loaded from the
            // working copy are already set by then and are skipped as well, but a later change
            // pushed from the working copy counts as an edit and triggers validation.
            this.WhenAnyValue(x => x.Host, x => x.Port, x => x.Username, x => x.Password, x => x.EventPort).Skip(1).Subscribe(_ => Validate());
        }

        #region Properties

        public string Host
        {
            get => _host;
            set => this.RaiseAndSetIfChanged(ref _host, value);
        }

        public string Port
        {
            get => _port;
            set => this.RaiseAndSetIfChanged(ref _port, value);
        }

        public string Username
        {
            get => _username;
            set => this.RaiseAndSetIfChanged(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => this.RaiseAndSetIfChanged(ref _password, value);
        }

        public string EventPort
        {
            get => _eventPort;
            set => this.RaiseAndSetIfChanged(ref _eventPort, value);
        }

        public bool IsHostChanged
        {
            get => _isHostChanged;
            set => this.RaiseAndSetIfChanged(ref _isHostChanged, value);
        }

        public bool IsUsernameChanged
        {
            get => _isUsernameChanged;
            set => this.RaiseAndSetIfChanged(ref _isUsernameChanged, value);
        }

        public bool IsPasswordChanged
        {
            get => _isPasswordChanged;
            set => this.RaiseAndSetIfChanged(ref _isPasswordChanged, value);
        }

        public string NetworkingErrorMessage
        {
            get => _networkingErrorMessage;
            set => this.RaiseAndSetIfChanged(ref _networkingErrorMessage, value);
        }

        public string CredentialsErrorMessage
        {
            get => _credentialsErrorMessage;
            set => this.RaiseAndSetIfChanged(ref _credentialsErrorMessage, value);
        }

        public string EventPortErrorMessage
        {
            get => _eventPortErrorMessage;
            set => this.RaiseAndSetIfChanged(ref _eventPortErrorMessage, value);
        }

        /// <summary>
        /// Gives the REST client the interface is tested and saved with; the configuration view
        /// model hands in the one of the entered platform.
        /// </summary>
        public Func<C3Proxy> CreateProxy { get; set; }

        /// <summary>
        /// Lets the platform test the entered interface: true, or the platform's error.
        /// </summary>
        public ReactiveCommand<Unit, bool> Test { get; }

        /// <summary>
        /// Fills in this machine's address and the default ports.
        /// </summary>
        public ReactiveCommand<Unit, Unit> DetectMilestoneConfig { get; }

        /// <summary>
        /// Creates the interface of the given configuration on the platform, or updates it when it
        /// has one (DeviceId), and returns its id.
        /// </summary>
        public ReactiveCommand<C3ServerConfiguration, int> SetConfig { get; }

        #endregion

        #region Private methods

        private async Task<bool> TestTask()
        {
            // An unparsable port becomes 0 instead of failing, e.g. Port "80a" is sent as 0, so a
            // bad port does not stop the test; the interface is always tested as a
            // Windows-authenticated Milestone interface.
            return await CreateProxy().Interfaces.Test(new Interface
            {
                Hostname = Host,
                Port = int.TryParse(Port, out var port) ? port : 0,
                Username = Username,
                Password = Password,
                EventPort = int.TryParse(EventPort, out var eventPort) ? eventPort : 0,
                Authentication = MilestoneAuthenticationKind.Windows,
                InterfaceType = InterfaceKind.Milestone
            });
        }

        private void DetectMilestoneConfigFunc()
        {
            var defaults = C3CoreDefaultsFactory.CreateDefaultObject<Interface>(string.Empty);

            // When no local address is found the default hostname is used; the ports are reset to
            // the defaults even if the user had typed others.
            Host = NetworkUtils.LocalIPAddress() ?? defaults.Hostname;
            Port = defaults.Port.ToString();
            EventPort = defaults.EventPort.ToString();
        }

        private async Task<int> SetConfigTask(C3ServerConfiguration config)
        {
            var proxy = CreateProxy();

            // DeviceId 0 marks a configuration with no interface yet, so one is created from the
            // whole configuration and its new id returned.
            if (config.DeviceId == 0)
            {
                return (await proxy.Interfaces.CreateMilestoneInterface(config)).Id;
            }

            // The existing interface is fetched first so that fields not set below, such as the
            // authentication and interface kind, keep their stored values.
            var @interface = await proxy.Interfaces.GetAsync(config.DeviceId);
            @interface.Hostname = config.MilestoneHost;
            // Unlike TestTask, int.Parse throws a FormatException on a non-numeric port, so the
            // update is not sent and the error surfaces through the command.
            @interface.Port = int.Parse(config.MilestonePort);
            @interface.Username = config.MilestoneUsername;
            @interface.Password = config.MilestonePassword;
            @interface.EventPort = int.Parse(config.AnalyticsEventPort);

            return (await proxy.Interfaces.UpdateAsync(config.DeviceId, @interface)).Id;
        }

        private void Validate()
        {
            // Only the first error of each code is shown, and a code with no error yields an empty
            // string so its label clears; e.g. two networking errors show just the first one's
            // message.
            var result = validator.Validate(new MilestoneConfigWrapper { Host = Host, Port = Port, Username = Username, Password = Password, EventPort = EventPort });

            NetworkingErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == MilestoneConfigValidator.NetworkingError)?.ErrorMessage ?? string.Empty;
            CredentialsErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == MilestoneConfigValidator.CredentialsError)?.ErrorMessage ?? string.Empty;
            EventPortErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == MilestoneConfigValidator.EventPortError)?.ErrorMessage ?? string.Empty;
        }

        #endregion
    }
}
