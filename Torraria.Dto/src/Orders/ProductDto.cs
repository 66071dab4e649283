/*
 * A sellable product. Its six fields and JSON keys are the same as those of OrderLineDto.
 */
namespace Torraria.Dto.Orders
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Used for a product
    /// </summary>
    public class ProductDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The price is a double, as it is in OrderLineDto.
        /// </summary>
        [JsonProperty("price")]
        public double Price { get; set; }

        [JsonProperty("app_store_product_id")]
        public string AppStoreProductId { get; set; }

        [JsonProperty("play_store_product_id")]
        public string PlayStoreProductId { get; set; }
    }
}
