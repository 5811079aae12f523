using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;

namespace RENMETIX.RestAPI.Status
{
    /// <summary>
    /// Health of one channel on a node.
    /// </summary>
    public class ChannelStatus
    {
        #region Properties

        /// <summary>
        /// Gets or sets the channel identifier.
        /// </summary>
        /// <value>
        /// The channel identifier.
        /// </value>
        [Newtonsoft.Json.JsonIgnore]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the up time (in seconds).
        /// </summary>
        /// <value>
        /// The up time in seconds.
        /// </value>
        [Newtonsoft.Json.JsonProperty("uptime")]
        public long UpTime { get; set; }

        /// <summary>
        /// Gets or sets the memory usage.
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
        public decimal Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the fps.
        /// </summary>
        /// <value>
        /// The fps.
        /// </value>
        [Newtonsoft.Json.JsonProperty("fps")]
        public decimal Fps { get; set; }

        /// <summary>
        /// Gets or sets the CPU usage.
        /// </summary>
        /// <value>
        /// The CPU usage.
        /// </value>
        [Newtonsoft.Json.JsonProperty("cpu")]
        public decimal CpuUsage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is running.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is running; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("running")]
        public bool IsRunning { get; set; }
        #endregion
    }
}
