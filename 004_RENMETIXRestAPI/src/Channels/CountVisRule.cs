namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Rule of a count vis channel. Unlike the other rules it maps to two Milestone rules, one for
    /// enter and one for leave events, each paired with its own on/off option.
    /// </summary>
    public class CountVisRule : Rule
    {

        #region Properties

        /// <summary>
        /// Gets or sets the name of the corresponding rule in the Milestone Video Management System (XProtect VMS) Management Client.
        /// </summary>
        /// <value>
        /// The name of the corresponding rule in milestone used for "enter" events.
        /// </value>
        [Newtonsoft.Json.JsonProperty("milestone_rule_enter")]
        public string MilestoneRuleEnter { get; set; }

        /// <summary>
        /// Gets or sets the name of the corresponding rule in the Milestone Video Management System (XProtect VMS) Management Client.
        /// </summary>
        /// <value>
        /// The name of the corresponding rule in milestone used for "leave" events.
        /// </value>
        [Newtonsoft.Json.JsonProperty("milestone_rule_leave")]
        public string MilestoneRuleLeave { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has enter option enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enter option enabled; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("opt_enter")]
        public bool OptionEnter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has leave option enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if leave option enabled; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("opt_leave")]
        public bool OptionLeave { get; set; }
        #endregion
    }
}
