using System;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Represents the settings for an alert of this instance. An alert is an event that is emitted whenever <see cref="Channel"/> recognized an interesting situation.
    /// </summary>
    public class Alert
    {
        #region Properties

        /// <summary>
        /// Gets or sets the type of the alert. Supported values are: milestone.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [Newtonsoft.Json.JsonProperty("type")]
        public string   Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Alert"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("enabled")]
        public bool     Enabled { get; set; }

        /// <summary>
        /// Gets or sets the milestone alert settings.
        /// </summary>
        /// <value>
        /// The milestone alert.
        /// </value>
        [Newtonsoft.Json.JsonProperty("milestone")]
        public MilestoneAlert MilestoneAlert { get; set; }

        #endregion
    }
}
