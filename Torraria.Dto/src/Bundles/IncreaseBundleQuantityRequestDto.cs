/*
 * Request to raise the quantity of a bundle. It names the bundle's product code, an email address
 * and an integer Quantity, which defaults to 0 when its key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Bundles
{
    public class IncreaseBundleQuantityRequestDto
    {
        [JsonProperty(PropertyName = "product_code")]
        public string ProductCode { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
}
