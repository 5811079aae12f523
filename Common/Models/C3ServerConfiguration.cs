using System;
using System.Collections.Generic;
using ReactiveUI;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Interfaces;
using VideoOS.Platform;

namespace RENMETIX.Milestone.Common.Models
{
    /// <summary>
    /// One RENMETIX server configuration: the connection to the analytics platform (host, port,
    /// login, token, node) and the VMS interface the platform uses. It is stored in the VMS as an
    /// item whose fields are kept in Item.Properties.
    /// </summary>
    public class C3ServerConfiguration : ReactiveObject
    {
        #region Item property keys

        // The first three keys are read by the alarm and operator-client plug-ins as well, so they are fixed.
        public const string C3HostKey = "c3Host";
        public const string C3PortKey = "c3Port";
        public const string C3APITokenKey = "c3APIToken";
        private const string C3UsernameKey = "c3Username";
        private const string C3PasswordKey = "c3Password";
        private const string MilestoneHostKey = "milestoneHost";
        private const string MilestonePortKey = "milestonePort";
        private const string MilestoneUsernameKey = "milestoneUsername";
        private const string MilestonePasswordKey = "milestonePassword";
        private const string AnalyticsEventPortKey = "analyticsEventPort";
        private const string AuthenticationKindKey = "authenticationKind";
        private const string NodeIdKey = "nodeId";
        private const string DeviceIdKey = "deviceId";

        /// <summary>
        /// Used for the connection while no host is configured, the same host as the REST client's
        /// default but with a scheme, so that a URL can be built from it.
        /// </summary>
        private const string DefaultC3Host = "http://localhost";
        private const int DefaultC3Port = 44444;

        #endregion

        #region Fields

        private string _objectId = string.Empty;
        private string _name = string.Empty;
        private string _c3Host = string.Empty;
        private string _c3Port = string.Empty;
        private string _c3APIToken = string.Empty;
        private string _c3Username = string.Empty;
        private string _c3Password = string.Empty;
        private string _milestoneHost = string.Empty;
        private string _milestonePort = string.Empty;
        private string _milestoneUsername = string.Empty;
        private string _milestonePassword = string.Empty;
        private string _analyticsEventPort = string.Empty;
        private MilestoneAuthenticationKind _authenticationKind = MilestoneAuthenticationKind.Windows;
        private int _nodeId;
        private int _deviceId;

        #endregion

        #region Properties

        /// <summary>
        /// The item's object id as a string; empty while the configuration is not stored.
        /// </summary>
        public string ObjectId
        {
            get => _objectId;
            set => this.RaiseAndSetIfChanged(ref _objectId, value);
        }

        public string Name
        {
            get => _name;
            set => this.RaiseAndSetIfChanged(ref _name, value);
        }

        /// <summary>
        /// The platform's address with its scheme, e.g. "http://server01".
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

        public string C3APIToken
        {
            get => _c3APIToken;
            set => this.RaiseAndSetIfChanged(ref _c3APIToken, value);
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

        public string MilestoneHost
        {
            get => _milestoneHost;
            set => this.RaiseAndSetIfChanged(ref _milestoneHost, value);
        }

        public string MilestonePort
        {
            get => _milestonePort;
            set => this.RaiseAndSetIfChanged(ref _milestonePort, value);
        }

        public string MilestoneUsername
        {
            get => _milestoneUsername;
            set => this.RaiseAndSetIfChanged(ref _milestoneUsername, value);
        }

        public string MilestonePassword
        {
            get => _milestonePassword;
            set => this.RaiseAndSetIfChanged(ref _milestonePassword, value);
        }

        public string AnalyticsEventPort
        {
            get => _analyticsEventPort;
            set => this.RaiseAndSetIfChanged(ref _analyticsEventPort, value);
        }

        public MilestoneAuthenticationKind AuthenticationKind
        {
            get => _authenticationKind;
            set => this.RaiseAndSetIfChanged(ref _authenticationKind, value);
        }

        /// <summary>
        /// Id of the platform node the channels run on; 0 means none is chosen.
        /// </summary>
        public int NodeId
        {
            get => _nodeId;
            set => this.RaiseAndSetIfChanged(ref _nodeId, value);
        }

        /// <summary>
        /// Id of the VMS interface on the platform; 0 means none is created.
        /// </summary>
        public int DeviceId
        {
            get => _deviceId;
            set => this.RaiseAndSetIfChanged(ref _deviceId, value);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Connection settings for the REST client. A blank host or port gives the default
        /// (http://localhost:44444), so a client can always be built from it.
        /// </summary>
        public C3ConnectionConfiguration ToConnectionConfiguration()
        {
            return new C3ConnectionConfiguration
            {
                Host = string.IsNullOrWhiteSpace(C3Host) ? DefaultC3Host : C3Host,
                Port = int.TryParse(C3Port, out var port) ? port : DefaultC3Port,
                APIToken = C3APIToken ?? string.Empty
            };
        }

        /// <summary>
        /// Loads every field from a stored item. ObjectId is set last, so whoever watches it sees
        /// the other fields of the new item already in place.
        /// </summary>
        public void SetPropertiesFromMilestoneItem(Item item)
        {
            Name = item.Name;
            C3Host = Read(item, C3HostKey);
            C3Port = Read(item, C3PortKey);
            C3APIToken = Read(item, C3APITokenKey);
            C3Username = Read(item, C3UsernameKey);
            C3Password = Read(item, C3PasswordKey);
            MilestoneHost = Read(item, MilestoneHostKey);
            MilestonePort = Read(item, MilestonePortKey);
            MilestoneUsername = Read(item, MilestoneUsernameKey);
            MilestonePassword = Read(item, MilestonePasswordKey);
            AnalyticsEventPort = Read(item, AnalyticsEventPortKey);
            AuthenticationKind = Enum.TryParse(Read(item, AuthenticationKindKey), out MilestoneAuthenticationKind kind) ? kind : MilestoneAuthenticationKind.Windows;
            NodeId = int.TryParse(Read(item, NodeIdKey), out var nodeId) ? nodeId : 0;
            DeviceId = int.TryParse(Read(item, DeviceIdKey), out var deviceId) ? deviceId : 0;
            ObjectId = item.FQID.ObjectId.ToString();
        }

        /// <summary>
        /// Builds the item to store. A configuration without an ObjectId gets a new one.
        /// </summary>
        public static Item ToMilestoneItem(C3ServerConfiguration config)
        {
            var objectId = Guid.TryParse(config.ObjectId, out var id) ? id : Guid.NewGuid();
            var item = new Item(new FQID(EnvironmentManager.Instance.MasterSite.ServerId, Guid.Empty, objectId, FolderType.No, MilestoneGuids.C3ServerKind), config.Name);

            item.Properties[C3HostKey] = config.C3Host;
            item.Properties[C3PortKey] = config.C3Port;
            item.Properties[C3APITokenKey] = config.C3APIToken;
            item.Properties[C3UsernameKey] = config.C3Username;
            item.Properties[C3PasswordKey] = config.C3Password;
            item.Properties[MilestoneHostKey] = config.MilestoneHost;
            item.Properties[MilestonePortKey] = config.MilestonePort;
            item.Properties[MilestoneUsernameKey] = config.MilestoneUsername;
            item.Properties[MilestonePasswordKey] = config.MilestonePassword;
            item.Properties[AnalyticsEventPortKey] = config.AnalyticsEventPort;
            item.Properties[AuthenticationKindKey] = config.AuthenticationKind.ToString();
            item.Properties[NodeIdKey] = config.NodeId.ToString();
            item.Properties[DeviceIdKey] = config.DeviceId.ToString();

            return item;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// A key the item lacks (e.g. an item stored by an older version) reads as empty.
        /// </summary>
        private static string Read(Item item, string key)
        {
            return item.Properties.TryGetValue(key, out var value) && value != null ? value : string.Empty;
        }

        #endregion
    }
}
