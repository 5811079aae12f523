using RENMETIX.RestAPI.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Linq;

namespace RENMETIX.RestAPI.Interfaces
{
    /// <summary>
    /// Link to a video management system, currently of type Milestone.
    /// </summary>
    public class Interface : C3Object
    {
        #region Properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        [JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password. Will always be null when loaded from an existing setup.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the hostname.
        /// </summary>
        /// <value>
        /// The hostname.
        /// </value>
        [JsonProperty("hostname")]
        public string Hostname { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        [JsonProperty("port")]
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the event port.
        /// </summary>
        /// <value>
        /// The event port.
        /// </value>
        [JsonProperty("event_port")]
        public int EventPort { get; set; }

        /// <summary>
        /// Gets or sets the authentication setting.
        /// </summary>
        /// <value>
        /// The authentication setting.
        /// </value>
        [JsonProperty("authentication")]
        [JsonConverter(typeof(StringEnumConverter))]
        public MilestoneAuthenticationKind    Authentication { get; set; }

        /// <summary>
        /// Gets or sets the type of the interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        [JsonProperty("interface_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public InterfaceKind                InterfaceType { get; set; }
        #endregion
    }
}
