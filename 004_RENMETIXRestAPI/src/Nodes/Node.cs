using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;

namespace RENMETIX.RestAPI.Nodes
{
    /// <summary>
    /// Processing node registered on the platform, reached by hostname and port.
    /// </summary>
    public class Node : C3Object
    {
        #region Properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the hostname.
        /// </summary>
        /// <value>
        /// The hostname.
        /// </value>
        [Newtonsoft.Json.JsonProperty("hostname")]
        public string Hostname { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        [Newtonsoft.Json.JsonProperty("port")]
        public int Port { get; set; }

        #endregion
    }
}
