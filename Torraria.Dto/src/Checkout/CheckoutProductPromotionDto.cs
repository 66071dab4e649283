/*
 * One promotion row for checkout: title, subtitle, icon and an action button whose text and
 * navigation URL travel as separate strings, each null when its key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Checkout
{
    public class CheckoutProductPromotionDto
    {
        [JsonProperty("title")]
        public string Title { get; set; }                    

        [JsonProperty("subtitle")]
        public string SubTitle { get; set; }

        [JsonProperty("icon")] 
        public TorrariaIcon Icon { get; set; }

        [JsonProperty("action_button_text")] 
        public string ActionButtonText { get; set; }                    

        [JsonProperty("action_button_navigation_url")]
        public string ActionButtonNavigationUrl { get; set; }
    }
}
