/*
 * Carries the app's nearby-spot query. GetUluNearbyParkingSpotsRequestDto holds these values under
 * the lat, lon and radius keys instead.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetNearbyParkingSpotsRequestDto : FunctionRequestDto
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("search_radius")]
        public int SearchRadius { get; set; }
    }
}
