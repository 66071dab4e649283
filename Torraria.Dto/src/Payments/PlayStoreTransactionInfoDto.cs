/*
 * Carries a store purchase's order id, package, product and token. ToString hands off to the
 * ToDetailedString extension from Torraria.Dto.Extensions.
 */
using System;
using Torraria.Dto.Extensions;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class PlayStoreTransactionInfoDto
    {
        /// <summary>
        /// This is a Guid, so an order_id that is not a valid GUID fails deserialization.
        /// </summary>
        [JsonProperty("order_id")]
        public Guid OrderId { get; set; }

        [JsonProperty("package_name")]
        public string PackageName { get; set; }

        [JsonProperty("play_store_product_id")]
        public string PlayStoreProductId { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        public override string ToString()
        {
            return this.ToDetailedString();
        }
    }
}
