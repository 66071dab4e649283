/*
 * Mirrors one subscription webhook event. Every field is a reference or nullable type, so any key
 * the sender leaves out reads as null rather than 0 or false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class RevenueCatWebhookEventDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Nullable long, so a missing timestamp is null rather than 0, and millisecond counts
        /// beyond the int range fit.
        /// </summary>
        [JsonProperty("event_timestamp_ms")]
        public long? EventTimestampMs { get; set; }

        [JsonProperty("product_id")]
        public string ProductId { get; set; }

        [JsonProperty("period_type")]
        public string PeriodType { get; set; }

        [JsonProperty("purchased_at_ms")]
        public long? PurchasedAtMs { get; set; }

        [JsonProperty("expiration_at_ms")]
        public long? ExpirationAtMs { get; set; }

        [JsonProperty("environment")]
        public string Environment { get; set; }

        [JsonProperty("entitlement_id")]
        public string EntitlementId { get; set; }

        /// <summary>
        /// entitlement_id and entitlement_ids are separate keys, and each property is read only
        /// from its own key.
        /// </summary>
        [JsonProperty("entitlement_ids")]
        public List<string> EntitlementIds { get; set; }

        [JsonProperty("presented_offering_id")]
        public string PresentedOfferingId { get; set; }

        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }

        [JsonProperty("original_transaction_id")]
        public string OriginalTransactionId { get; set; }

        [JsonProperty("is_family_share")]
        public bool? IsFamilyShare { get; set; }

        [JsonProperty("country_code")]
        public string CountryCode { get; set; }

        [JsonProperty("app_user_id")]
        public string AppUserId { get; set; }

        /// <summary>
        /// Null when the key is absent, not an empty list.
        /// </summary>
        [JsonProperty("aliases")]
        public List<string> Aliases { get; set; }

        [JsonProperty("original_app_user_id")]
        public string OriginalAppUserId { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("price")]
        public double? Price { get; set; }

        [JsonProperty("price_in_purchased_currency")]
        public double? PriceInPurchasedCurrency { get; set; }

        /// <summary>
        /// The values are typed object, so Newtonsoft fills nested JSON objects as JObject and
        /// arrays as JArray; cast them accordingly.
        /// </summary>
        [JsonProperty("subscriber_attributes")]
        public Dictionary<string, object> SubscriberAttributes { get; set; }

        [JsonProperty("store")]
        public string Store { get; set; }

        /// <summary>
        /// A double?, so a missing share stays null instead of 0.
        /// </summary>
        [JsonProperty("takehome_percentage")]
        public double? TakeHomePercentage { get; set; }

        [JsonProperty("offer_code")]
        public string OfferCode { get; set; }

        /// <summary>
        /// A plain string, so unknown event types deserialize without error.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("app_id")]
        public string AppId { get; set; }
    }
}
