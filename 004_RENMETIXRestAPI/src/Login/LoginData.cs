using RENMETIX.RestAPI.Base;

namespace RENMETIX.RestAPI.Login
{
    /// <summary>
    /// Sent to sign in and returned by the server with token details filled in.
    /// </summary>
    public class LoginData : C3Object
    {
        #region Properties

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        [Newtonsoft.Json.JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        [Newtonsoft.Json.JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the API token.
        /// </summary>
        /// <value>
        /// The API token.
        /// </value>
        [Newtonsoft.Json.JsonProperty("token")]
        public string APIToken { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LoginData"/> is from milestone.
        /// </summary>
        /// <value>
        ///   <c>true</c> if milestone; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("from_milestone")]
        public bool FromMilestone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance should be kept alive. i.e. Auto refresh the login credentials.
        /// </summary>
        /// <value>
        ///   <c>true</c> if keep; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("keep")]
        public bool Keep { get; set; }

        /// <summary>
        /// Gets the full name.
        /// </summary>
        /// <value>
        /// The fullname.
        /// </value>
        [Newtonsoft.Json.JsonProperty("fullname")]
        public string Fullname { get; set; }

        /// <summary>
        /// Gets the expiration time of the API token.
        /// </summary>
        /// <value>
        /// The token expires at.
        /// </value>
        [Newtonsoft.Json.JsonProperty("tokenExpiresAt")]
        public long TokenExpiresAt { get; set; }

        /// <summary>
        /// Gets the token refreshes at.
        /// </summary>
        /// <value>
        /// The token refreshes at.
        /// </value>
        [Newtonsoft.Json.JsonProperty("tokenRefreshesAt")]
        public long TokenRefreshesAt { get; set; }

        /// <summary>
        /// Gets the maximum age of the token in seconds (epoch).
        /// </summary>
        /// <value>
        /// The maximum age.
        /// </value>
        [Newtonsoft.Json.JsonProperty("maxage")]
        public long MaxAge { get; set; }

        #endregion
    }
}
