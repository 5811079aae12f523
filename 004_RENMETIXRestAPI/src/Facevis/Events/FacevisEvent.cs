using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Serialization;
using System;

namespace RENMETIX.RestAPI.Facevis.Events
{
    /// <summary>
    /// Face recognition event linking a detected face to a known person and the list it matched.
    /// </summary>
    public class FacevisEvent : C3Object
    {
        /// <summary>
        /// Gets or sets the face identifier.
        /// </summary>
        /// <value>
        /// The face identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("face_id")]
        public Guid FaceId { get; set; }

        /// <summary>
        /// Gets or sets the person identifier.
        /// </summary>
        /// <value>
        /// The person identifier.
        /// </value>
        [Newtonsoft.Json.JsonProperty("person_id")]
        public Guid PersonId { get; set; }

        /// <summary>
        /// Gets or sets the person label.
        /// </summary>
        /// <value>
        /// The person label.
        /// </value>
        [Newtonsoft.Json.JsonProperty("person_label")]
        public string PersonLabel { get; set; }

        /// <summary>
        /// Gets or sets the name of the list.
        /// </summary>
        /// <value>
        /// The name of the list.
        /// </value>
        [Newtonsoft.Json.JsonProperty("list_name")]
        public string ListName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is black listed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is black listed; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("blacklisted")]
        public bool IsBlackListed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is white listed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is white listed; otherwise, <c>false</c>.
        /// </value>
        [Newtonsoft.Json.JsonProperty("whitelisted")]
        public bool IsWhiteListed { get; set; }
    }
}
