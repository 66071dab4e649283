/*
 * Unlike the nearby query, lon and lat are strings here, so callers must format the coordinates
 * themselves before sending.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetUluParkingSpotsRequestDto : UluBaseRequestDto
    {
		[JsonProperty("lon")]
		public string Longitude { get; set; }

		[JsonProperty("lat")]
		public string Latitude { get; set; }

		[JsonProperty("radius")]
		public int Radius { get; set; }
    }
}
