/*
 * Latitude and longitude pair as doubles, both 0 when their keys are missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Location
{
    public class CoordinateDto
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }
}
