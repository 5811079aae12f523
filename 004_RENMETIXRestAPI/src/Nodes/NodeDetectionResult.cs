using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;
using System.Collections.Generic;

namespace RENMETIX.RestAPI.Nodes
{
    /// <summary>
    /// Result of a node search, with found nodes split into three lists keyed "known", "new" and
    /// "other".
    /// </summary>
    public class NodeDetectionResult : C3Object
    {

        #region Properties

        /// <summary>
        /// Gets or sets the known nodes.
        /// </summary>
        /// <value>
        /// The known nodes.
        /// </value>
        [Newtonsoft.Json.JsonProperty("known")]
        public List<NodeDetection> KnownNodes { get; set; }

        /// <summary>
        /// Gets or sets the new nodes.
        /// </summary>
        /// <value>
        /// The new nodes.
        /// </value>
        [Newtonsoft.Json.JsonProperty("new")]
        public List<NodeDetection> NewNodes { get; set; }

        /// <summary>
        /// Gets or sets the other nodes.
        /// </summary>
        /// <value>
        /// The other nodes.
        /// </value>
        [Newtonsoft.Json.JsonProperty("other")]
        public List<NodeDetection> OtherNodes { get; set; }

        #endregion

    }
}
