/*
 * Holds a bundle's id, type, total quantity and consumed count. Both counts are ints and default
 * to 0 when absent.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class ProductBundleDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("product_bundle_type")]
        public ProductBundleType ProductBundleType { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("quantity_consumed")]
        public int QuantityConsumed { get; set; }
    }
}
