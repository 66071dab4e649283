/*
 * Describes a promotion for one product code: titles, feature points, button texts, per-platform
 * disable flags and legal links.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class ProductPromotionDto
    {
        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("subtitle")]
        public string Subtitle { get; set; }

        /// <summary>
        /// Newtonsoft writes each KeyValuePair as an object with Key and Value members, so points
        /// serialize as a list of such objects.
        /// </summary>
        [JsonProperty("points")]
        public List<KeyValuePair<TorrariaIcon, string>> Points { get; set; }

        [JsonProperty("start_subscription_text")]
        public string StartSubscriptionText { get; set; }

        [JsonProperty("start_subscription_secondary_text")]
        public string StartSubscriptionSecondaryText { get; set; }

        /// <summary>
        /// Both disable flags default to false when their keys are absent.
        /// </summary>
        [JsonProperty("disable_apple_promotion")]
        public bool DisableApplePromotion { get; set; }

        [JsonProperty("disable_android_promotion")]
        public bool DisableAndroidPromotion { get; set; }

        [JsonProperty("privacy_statement_url")]
        public string PrivacyStatementUrl { get; set; }

        [JsonProperty("terms_and_conditions_url")]
        public string TermsAndConditionsUrl { get; set; }
    }
}
