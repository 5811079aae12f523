using System;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Represents the stream settings of a channel.
    /// </summary>
    public class Stream
    {

        #region Properties

        /// <summary>
        /// Gets or sets the profile identifier in the Milestone XProtect Video Management Software (VMS).
        /// </summary>
        /// <value>
        /// The profile identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("profile_id")]
        public object ProfileId { get; set; }

        /// <summary>
        /// Gets or sets the device identifier in the  Milestone XProtect Video Management Software (VMS) identifying the camera device.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("device_id")]
        public int DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the stream type. Supported values are Milestone.
        /// </summary>
        /// <value>
        /// The stream type.
        /// </value>
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }

        #endregion

    }
}
