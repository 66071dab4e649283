/*
 * Carries three advert identifiers, for the top, middle and bottom slots, read from snake_case
 * JSON keys.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class CarReportAdsConfig
    {
        [JsonProperty("top_advert_id")] public string TopAdvertId { get; set; }
        [JsonProperty("mid_advert_id")] public string MidAdvertId { get; set; }
        [JsonProperty("bottom_advert_id")] public string BottomAdvertId { get; set; }
    }
}
