/*
 * Pairs a license plate string with an integer count, which is 0 when the key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports
{
    public class ValtadorSpotCountDto
    {
        [JsonProperty("licenseplate")]
        public string LicensePlate { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
