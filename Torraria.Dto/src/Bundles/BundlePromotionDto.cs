/*
 * One bundle offer for display: a title, an old price and a new price. The prices are strings, not
 * numbers, so they pass through JSON as text and no arithmetic happens in this class.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Bundles
{
    public class BundlePromotionDto
    {
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "old_price")]
        public string OldPrice { get; set; }

        [JsonProperty(PropertyName = "new_price")]
        public string NewPrice { get; set; }

        /// <summary>
        /// Used as ProductBundle.Id so it can fetch bundle price.
        /// </summary>
        [JsonProperty(PropertyName = "product_id")]
        public Guid ProductId { get; set; }
    }
}
