/*
 * One product in the products promotion list, deserialized by Newtonsoft.Json from snake_case
 * keys. It carries an icon URL, the product name and code, an information text with its button
 * label, and a custom button label.
 */
using Newtonsoft.Json;

namespace Torraria.Services.Features.ProductsPromotion.Configurations.Dtos
{
    public sealed class ProductPromotionListItem
    {
        [JsonProperty("icon")]
        public string IconUrl { get; set; }

        [JsonProperty("product_name")]
        public string ProductName { get; set; }

        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("information_text")]
        public string InformationText { get; set; }

        [JsonProperty("information_button_text")]
        public string InformationButtonText { get; set; }

        [JsonProperty("custom_button_text")]
        public string CustomButtonText { get; set; }
    }
}
