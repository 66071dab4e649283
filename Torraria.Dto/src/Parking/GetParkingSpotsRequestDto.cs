/*
 * Requests spots around a CoordinateDto within search_radius, with a language string. If they are
 * not set, the radius is 0 and the language is null.
 */
using Torraria.Dto.Location;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetParkingSpotsRequestDto : FunctionRequestDto
    {
        [JsonProperty("coordinate")]
        public CoordinateDto Coordinate { get; set; }

        [JsonProperty("search_radius")]
        public int SearchRadius { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }
    }
}
