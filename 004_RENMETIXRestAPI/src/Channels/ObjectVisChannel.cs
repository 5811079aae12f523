using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Channel whose "product" discriminator is "objectvis"; its rules are ObjectVisRule entries
    /// under "rules".
    /// </summary>
    public class ObjectVisChannel : Channel
    {

        #region Constructors

        public ObjectVisChannel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the object vis rules of this instance.
        /// </summary>
        /// <value>
        /// The object vis rules.
        /// </value>
        [JsonProperty("rules")]
        public List<ObjectVisRule> ObjectVisRules { get; set; }

        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        [JsonProperty("product")]
        public override C3ProductKind Product { get; } = C3ProductKind.ObjectVis;

        #endregion

    }
}
