/*
 * One line of an order, with its product code, name, price and the product ids for the app stores.
 */
namespace Torraria.Dto.Orders
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Used for an order line
    /// </summary>
    public class OrderLineDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The price is a double, so it is subject to binary floating-point rounding.
        /// </summary>
        [JsonProperty("price")]
        public double Price { get; set; }

        /// <summary>
        /// The two store product ids are separate strings, and either may be null.
        /// </summary>
        [JsonProperty("app_store_product_id")]
        public string AppStoreProductId { get; set; }

        [JsonProperty("play_store_product_id")]
        public string PlayStoreProductId { get; set; }
    }
}
