namespace RENMETIX.RestAPI
{
    /// <summary>
    /// Connection settings shared by all sub-APIs; the defaults target a platform running on the
    /// local machine on port 44444.
    /// </summary>
    public class C3ConnectionConfiguration
    {

        #region Properties

        /// <summary>
        /// Gets or sets the host of the platform.
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        public string Host { get; set; } = "localhost";

        /// <summary>
        /// Gets or sets the port of the platform.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        public int Port { get; set; } = 44444;

        /// <summary>
        /// Gets or sets the API token.
        /// </summary>
        /// <value>
        /// The API token.
        /// </value>
        public string APIToken { get; set; } = string.Empty;

        #endregion

    }
}
