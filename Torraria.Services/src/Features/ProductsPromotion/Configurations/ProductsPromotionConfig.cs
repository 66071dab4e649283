/*
 * Root of the products promotion configuration JSON. Its product_promotion_list_items array fills
 * the list, which stays null when that key is absent.
 */
using System.Collections.Generic;
using Torraria.Services.Features.ProductsPromotion.Configurations.Dtos;
using Newtonsoft.Json;

namespace Torraria.Services.Features.ProductsPromotion.Configurations
{
    public sealed class ProductsPromotionConfig
    {
        [JsonProperty("product_promotion_list_items")]
        public List<ProductPromotionListItem> ProductPromotionListItems { get; set; }
    }
}
