using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;

namespace RENMETIX.RestAPI.Nodes
{
    /// <summary>
    /// Node found by a search, not yet a platform entry.
    /// </summary>
    public class NodeDetection : C3Object
    {

        #region Properties

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        [Newtonsoft.Json.JsonProperty("host")]
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        [Newtonsoft.Json.JsonProperty("port")]
        public int Port { get; set; }

        #endregion
        
        /// <summary>
        /// Turns a search hit into a Node with Id 0 so it can be registered as a new node.
        /// </summary>
        public static Node    ToNode(NodeDetection detection)
        {
            return new Node()
            {
                Hostname    = detection.Host,
                Name        = detection.Name,
                Port        = detection.Port,
                Id          = 0 // Default value for no node
            };
        }
    }
}
