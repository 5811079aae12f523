using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Validation;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Login;
using RENMETIX.RestAPI.Nodes;
using ReactiveUI;
using Splat;

namespace RENMETIX.Milestone.ManagementPlugin.ViewModels.Configuration
{
    /// <summary>
    /// The "RENMETIX Server Configuration" part: address and login of the analytics platform, the
    /// API token the login gives, and the node the channels run on.
    /// </summary>
    public class C3ConfigurationViewModel : ReactiveObject
    {
        private readonly C3ConfigValidator validator;

        private string _c3Host = string.Empty;
        private string _c3Port = "44444";
        private string _c3Username = string.Empty;
        private string _c3Password = string.Empty;
        private string _c3APIToken = string.Empty;
        private int _nodeId;
        private List<Node> _nodes = new List<Node>();
        private Node _selectedNode;
        private bool _isUsernameChanged;
        private bool _isPasswordChanged;
        private string _networkingErrorMessage = string.Empty;
        private string _credentialsErrorMessage = string.Empty;
        private string _loginMessage = string.Empty;

        /// <summary>
        /// Address and credentials of the last successful login (or of the loaded item), to tell
        /// whether the token still belongs to what is entered.
        /// </summary>
        private string loginKey;

        /// <summary>
        /// In update mode the fields follow the working copy of the selected item.
        /// </summary>
        public C3ConfigurationViewModel(bool isUpdate)
        {
            validator = new C3ConfigValidator(this);

            if (isUpdate)
            {
                var workingCopy = Locator.Current.GetService<C3ServerConfiguration>("workingCopy");
                workingCopy.WhenAnyValue(x => x.C3Host).Subscribe(value => C3Host = value);
                workingCopy.WhenAnyValue(x => x.C3Port).Subscribe(value => C3Port = value);
                workingCopy.WhenAnyValue(x => x.C3Username).Subscribe(value => C3Username = value);
                workingCopy.WhenAnyValue(x => x.C3Password).Subscribe(value => C3Password = value);
                workingCopy.WhenAnyValue(x => x.C3APIToken).Subscribe(value => C3APIToken = value);
                workingCopy.WhenAnyValue(x => x.NodeId).Subscribe(value => NodeId = value);

                // The item's object id is loaded last, so its token counts as the login of the
                // loaded values, and the node list of the previous item is dropped.
                workingCopy.WhenAnyValue(x => x.ObjectId).Subscribe(_ =>
                {
                    loginKey = CurrentLoginKey();
                    Nodes = new List<Node>();
                    SelectedNode = null;
                    LoginMessage = string.Empty;
                });
            }

            Login = ReactiveCommand.CreateFromTask(LoginTask);
            Login.ThrownExceptions.Subscribe(exception => LoginMessage = exception.Message);

            // The credential rules apply once the user has edited that field.
            this.WhenAnyValue(x => x.C3Username).Skip(1).Subscribe(_ => IsUsernameChanged = true);
            this.WhenAnyValue(x => x.C3Password).Skip(1).Subscribe(_ => IsPasswordChanged = true);
            this.WhenAnyValue(x => x.C3Host, x => x.C3Port, x => x.C3Username, x => x.C3Password).Skip(1).Subscribe(_ => Validate());
        }

        #region Properties

        /// <summary>
        /// The platform's address with http:// or https://.
        /// </summary>
        public string C3Host
        {
            get => _c3Host;
            set => this.RaiseAndSetIfChanged(ref _c3Host, value);
        }

        public string C3Port
        {
            get => _c3Port;
            set => this.RaiseAndSetIfChanged(ref _c3Port, value);
        }

        public string C3Username
        {
            get => _c3Username;
            set => this.RaiseAndSetIfChanged(ref _c3Username, value);
        }

        public string C3Password
        {
            get => _c3Password;
            set => this.RaiseAndSetIfChanged(ref _c3Password, value);
        }

        /// <summary>
        /// Token of the last login; empty before the first.
        /// </summary>
        public string C3APIToken
        {
            get => _c3APIToken;
            set => this.RaiseAndSetIfChanged(ref _c3APIToken, value);
        }

        /// <summary>
        /// Node of the loaded item; the node chosen after a login takes its place.
        /// </summary>
        public int NodeId
        {
            get => _nodeId;
            set => this.RaiseAndSetIfChanged(ref _nodeId, value);
        }

        /// <summary>
        /// The nodes to choose from after a login. A node with id 0 was detected but is not yet
        /// registered on the platform.
        /// </summary>
        public List<Node> Nodes
        {
            get => _nodes;
            set => this.RaiseAndSetIfChanged(ref _nodes, value);
        }

        public Node SelectedNode
        {
            get => _selectedNode;
            set => this.RaiseAndSetIfChanged(ref _selectedNode, value);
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

        /// <summary>
        /// Outcome of the last login: a confirmation or the error.
        /// </summary>
        public string LoginMessage
        {
            get => _loginMessage;
            set => this.RaiseAndSetIfChanged(ref _loginMessage, value);
        }

        /// <summary>
        /// True while no login matches the entered address and credentials.
        /// </summary>
        public bool NeedsLogin => string.IsNullOrEmpty(C3APIToken) || loginKey != CurrentLoginKey();

        /// <summary>
        /// Logs in to the platform, keeps the token and lists the nodes to choose from.
        /// </summary>
        public ReactiveCommand<Unit, Unit> Login { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// A REST client for the entered address, with the token of the last login.
        /// </summary>
        public C3Proxy CreateProxy()
        {
            return new C3Proxy(new C3ServerConfiguration { C3Host = C3Host, C3Port = C3Port, C3APIToken = C3APIToken }.ToConnectionConfiguration());
        }

        #endregion

        #region Private methods

        private async Task LoginTask()
        {
            var proxy = CreateProxy();
            var login = await proxy.Login.LoginAsync(new LoginData { Username = C3Username, Password = C3Password, FromMilestone = true, Keep = true });

            C3APIToken = login.APIToken;
            loginKey = CurrentLoginKey();
            proxy.ConnectionConfiguration.APIToken = login.APIToken;

            // Registered nodes come first; without any, the detected ones are offered, and without
            // those, the default node is set up.
            var nodes = await proxy.Nodes.ListAsync();
            if (nodes.Count == 0)
            {
                nodes = (await proxy.Nodes.DetectNodesFlattened()).Select(NodeDetection.ToNode).ToList();
            }

            if (nodes.Count == 0)
            {
                nodes.Add(await proxy.Nodes.DefaultNodeSetup());
            }

            Nodes = nodes;
            SelectedNode = nodes.FirstOrDefault(n => n.Id != 0 && n.Id == NodeId) ?? nodes.First();
            LoginMessage = $"Logged in as {C3Username}.";
        }

        private string CurrentLoginKey()
        {
            return string.Join("\n", C3Host, C3Port, C3Username, C3Password);
        }

        private void Validate()
        {
            var result = validator.Validate(new C3ConfigWrapper { C3Host = C3Host, C3Port = C3Port, C3Username = C3Username, C3Password = C3Password });

            NetworkingErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == C3ConfigValidator.NetworkingError)?.ErrorMessage ?? string.Empty;
            CredentialsErrorMessage = result.Errors.FirstOrDefault(e => e.ErrorCode == C3ConfigValidator.CredentialsError)?.ErrorMessage ?? string.Empty;
        }

        #endregion
    }
}
