/*
 * Holds two strings read from JSON: the bottom bar premium button text and an environment sticker
 * banner URL.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class CarReportConfig
    {
        [JsonProperty("bottom_bar_buy_premium_button_text")]
        public string BottomBarBuyPremiumButtonText { get; set; }

        [JsonProperty("environment_sticker_banner_url")]
        public string EnvironmentStickerBannerUrl { get; set; }
    }
}
