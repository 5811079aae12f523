using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENMETIX.RestAPI.Channels
{
    /// <summary>
    /// Channel whose "product" discriminator is "arealvis"; JsonSubtypes on Channel picks this type
    /// when reading.
    /// </summary>
    public class ArealVisChannel : Channel
    {

        #region Constructors

        public ArealVisChannel()
        {
        }

        #endregion
        
        
        #region Properties

        /// <summary>
        /// Gets or sets the areal vis rules of this instance.
        /// </summary>
        /// <value>
        /// The areal vis rules.
        /// </value>
        [JsonProperty("rules")]
        public List<ArealVisRule> ArealVisRules { get; set; }

        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        [JsonProperty("product")]
        public override C3ProductKind Product { get; } = C3ProductKind.ArealVis;

        #endregion

    }
}
