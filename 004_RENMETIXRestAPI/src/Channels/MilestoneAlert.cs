namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Represents the settings for a Milestone Video Management System (XProtect VMS) alert.
    /// </summary>
    public class MilestoneAlert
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

        #endregion

    }
}
