/*
 * Push notification payload for an APK due reminder. JsonProperty attributes map each property to
 * the lowercase snake_case key that Newtonsoft.Json reads and writes.
 */
using Torraria.Dto.Payments;
using Newtonsoft.Json;

namespace Torraria.Domain.Models.Notifications
{
    public class ApkDuePushNotification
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
    }
}
