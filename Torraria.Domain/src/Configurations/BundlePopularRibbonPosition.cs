/*
 * Holds a bundle type and an integer position, read by Newtonsoft.Json from the JSON keys
 * bundle_type and position.
 */
using Torraria.Dto.Payments;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class BundlePopularRibbonPosition
    {
        [JsonProperty("bundle_type")]
        public ProductBundleType ProductBundleType { get; set; }
        [JsonProperty("position")]
        public int Position { get; set; }
    }
}
