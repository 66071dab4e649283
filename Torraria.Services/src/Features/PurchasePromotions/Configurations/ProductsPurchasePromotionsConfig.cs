/*
 * Root of the purchase promotions configuration that ProductPurchasePromotionsService reads. Its
 * products array fills the list, which is null when the key is absent.
 */
using System.Collections.Generic;
using Torraria.Services.Features.PurchasePromotions.Dtos;
using Newtonsoft.Json;

namespace Torraria.Services.Features.PurchasePromotions.Configurations
{
    public sealed class ProductsPurchasePromotionsConfig
    {
        [JsonProperty("products")]
        public List<ProductPurchasePromotion> ProductPurchasePromotions { get; set; }
    }
}
