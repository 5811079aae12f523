namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Fields shared by the rules of every channel kind; each subclass adds its own VMS rule
    /// mapping under the same "rules" key of its channel.
    /// </summary>
    public class Rule
    {

        #region Properties

        /// <summary>
        /// Gets or sets the name of this instance.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Rule"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("enabled")]
        public bool Enabled { get; set; }

        #endregion

    }
}
