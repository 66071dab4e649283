/*
 * Describes the calling device and app as strings, plus a Tablet flag that reads false when the
 * key is absent.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.DeviceRegistration
{
    public class DeviceInfoDto
    {
        /// <summary>
        /// All text fields lack initializers and stay null when their keys are missing.
        /// </summary>
        [JsonProperty("os")]
        public string Os { get; set; }

        [JsonProperty("os_version")]
        public string OsVersion { get; set; }

        [JsonProperty("app")]
        public string App { get; set; }

        [JsonProperty("app_version")]
        public string AppVersion { get; set; }

        [JsonProperty("manufacturer")]
        public string Manufacturer { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("tablet")]
        public bool Tablet { get; set; }
    }
}
