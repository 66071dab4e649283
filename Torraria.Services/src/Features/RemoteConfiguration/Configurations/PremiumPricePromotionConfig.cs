/*
 * Shape of the premium price promotion remote config, bound from JSON through the snake_case names
 * in the JsonProperty attributes.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Services.Features.RemoteConfiguration.Configurations
{
    public sealed class PremiumPricePromotionConfig
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("banner_url")]
        public string BannerUrl { get; set; }

        [JsonProperty("premium_product_code")]
        public string PremiumProductCode { get; set; }

        [JsonProperty("premium_product_code_sale")]
        public string PremiumProductCodeSale { get; set; }

        /// <summary>
        /// Both dates default to DateTime.MinValue when absent, so the promotion window never opens
        /// if end_date is missing.
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; } = DateTime.MinValue;

        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; } = DateTime.MinValue;
    }
}
