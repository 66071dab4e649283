/*
 * Generic push notification payload mapped to snake_case JSON keys by Newtonsoft.Json. Besides the
 * text and badge fields, it names a page to open on click and carries two cache-key lists. Those
 * lists arrive as JSON-encoded strings and are parsed into lists only when first read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Torraria.Domain.Models.Notifications
{
    public class StandardPushNotification
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("subtitle")]
        public string Subtitle { get; set; }

        [JsonProperty("body")]
        public string Body { get; set; }

        [JsonProperty("badge")]
        public int Badge { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("navigate_to_page_on_click")]
        public string NavigateToPageOnClick { get; set; }

        [JsonProperty("empty_cache_key_list")]
        public string EmptyCacheKeys { get; set; }

        [JsonProperty("empty_preferences_cache_key_list")]
        public string EmptyPreferenceCacheKeys { get; set; }

        private List<string> _emptyCacheKeysList;
        /// <summary>
        /// Parsed on first access and kept in the backing field, so later changes to EmptyCacheKeys
        /// are ignored once a non-null list is stored.
        /// </summary>
        public List<string> EmptyCacheKeysList => _emptyCacheKeysList ??= JsonConvert.DeserializeObject<List<string>>(EmptyCacheKeys);

        private List<string> _emptyPreferenceCacheKeysList;

        /// <summary>
        /// Uses the same parse-once-and-cache approach, applied to EmptyPreferenceCacheKeys.
        /// </summary>
        public List<string> EmptyPreferenceCacheKeysList =>
            _emptyPreferenceCacheKeysList ??= JsonConvert.DeserializeObject<List<string>>(EmptyPreferenceCacheKeys);
    }
}
