using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;
using JsonSubTypes;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Classifies different types of RENMETIX channels, can be used for serialization and deserialization.
    /// </summary>
    [JsonConverter(typeof(JsonSubtypes), "product")]
    [JsonSubtypes.KnownSubType(typeof(ArealVisChannel), "arealvis")]
    [JsonSubtypes.KnownSubType(typeof(ObjectVisChannel), "objectvis")]
    [JsonSubtypes.KnownSubType(typeof(CountVisChannel), "countvis")]
    public class Channel : C3Object
    {

        #region Properties

        /// <summary>
        /// Gets or sets the ID of the channel.
        /// </summary>
        /// <value>
        /// The ID of the channel.
        /// </value>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the channel.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the node identifier.
        /// </summary>
        /// <value>
        /// The node identifier.
        /// </value>
        [JsonProperty("node_id")]
        public int NodeId { get; set; }

        /// <summary>
        /// Gets or sets the stream settings of the channel.
        /// </summary>
        /// <value>
        /// The stream settings of the channel.
        /// </value>
        [JsonProperty("stream")]
        public Stream Stream { get; set; }

        /// <summary>
        /// Gets or sets the alerts.
        /// </summary>
        /// <value>
        /// The alerts.
        /// </value>
        [JsonProperty("alerts")]
        public List<Alert> Alerts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a core channel.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is core; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("core")]
        public bool IsCore { get; set; }

        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        [JsonProperty("product")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public virtual C3ProductKind Product { get; }

        #endregion

    }
}
