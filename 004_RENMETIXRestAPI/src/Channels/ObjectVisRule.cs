namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Rule of an object vis channel, linked to one Milestone rule by name.
    /// </summary>
    public class ObjectVisRule : Rule
    {

        #region Properties

        /// <summary>
        /// Gets or sets the name of the corresponding rule in the Milestone Video Management System (XProtect VMS) Management Client.
        /// </summary>
        /// <value>
        /// The milestone rule name.
        /// </value>
        [Newtonsoft.Json.JsonProperty("milestone_rule")]
        public string MilestoneRule { get; set; }

        #endregion

    }
}
