using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;
using System.Collections.Generic;

namespace RENMETIX.RestAPI.Status
{
    /// <summary>
    /// Health of one node as reported by "system/status".
    /// </summary>
    public class NodeStatus : C3Object
    {
        #region Properties

        /// <summary>
        /// Gets or sets the node identifier.
        /// </summary>
        /// <value>
        /// The node identifier.
        /// </value>
        [Newtonsoft.Json.JsonIgnore]
        public int NodeId { get; set; }

        /// <summary>
        /// Gets or sets the current memory usage.
        /// </summary>
        /// <value>
        /// The memory usage.
        /// </value>
        [Newtonsoft.Json.JsonProperty("mem")]
        public decimal MemoryUsage { get; set; }

        /// <summary>
        /// Gets or sets the timestamp (epoch).
        /// </summary>
        /// <value>
        /// The timestamp.
        /// </value>
        [Newtonsoft.Json.JsonProperty("timestamp")]
        public long Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the current CPU usage.
        /// </summary>
        /// <value>
        /// The CPU usage.
        /// </value>
        [Newtonsoft.Json.JsonProperty("cpu")]
        public decimal CpuUsage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the node is running.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is online; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("online")]
        public bool IsOnline { get; set; }

        /// <summary>
        /// Gets or sets the channel statuses.
        /// </summary>
        /// <value>
        /// The channels.
        /// </value>
        [Newtonsoft.Json.JsonProperty("channels")]
        public Dictionary<string, ChannelStatus> Channels { get; set; }
        #endregion


    }
}
