/*
 * One bundle offer read as JSON: Newtonsoft maps snake_case keys onto the first four properties,
 * while ShowPopularRibbon has no attribute and so uses its own name.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Domain.Models.Bundles
{
    public class BundlePromotion
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("old_price")]
        public string OldPrice { get; set; }

        [JsonProperty("new_price")]
        public string NewPrice { get; set; }

        [JsonProperty("product_id")]
        public Guid ProductId { get; set; }

        public bool ShowPopularRibbon { get; set; }
    }
}
