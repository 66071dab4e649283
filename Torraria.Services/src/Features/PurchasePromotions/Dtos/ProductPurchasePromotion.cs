/*
 * One purchase promotion as read from remote configuration JSON, exposed to the service through
 * IProductPurchasePromotion.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Services.Features.PurchasePromotions.Dtos
{
    public sealed class ProductPurchasePromotion : IProductPurchasePromotion
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Defaults to DateTime.MinValue when missing, so the service's end-date check treats a
        /// promotion without end_date as already over.
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Defaults to an empty list, which IsPromotionActiveByTz reads as valid on every weekday.
        /// </summary>
        [JsonProperty("exclusive_days_only")]
        public IEnumerable<DayOfWeek> ExclusiveDaysOnly { get; set; } = new List<DayOfWeek>();

        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("product_code_sale")]
        public string ProductCodeSale { get; set; }

        [JsonProperty("custom_button_text")]
        public string CustomButtonText { get; set; }

        [JsonProperty("ribbon_image_name")]
        public string RibbonImageName { get; set; }
    }
}
