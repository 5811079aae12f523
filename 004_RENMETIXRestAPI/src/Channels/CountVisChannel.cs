using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Channel whose "product" discriminator is "countvis"; its rules are CountVisRule entries
    /// under "rules".
    /// </summary>
    public class CountVisChannel : Channel
    {

        #region Constructors

        public CountVisChannel()
        {
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets the count vis rules of this instance.
        /// </summary>
        /// <value>
        /// The count vis rules.
        /// </value>
        [JsonProperty("rules")]
        public List<CountVisRule> CountVisRules { get; set; }

        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        [JsonProperty("product")]
        public override C3ProductKind Product { get; } = C3ProductKind.CountVis;

        #endregion
    }
}
