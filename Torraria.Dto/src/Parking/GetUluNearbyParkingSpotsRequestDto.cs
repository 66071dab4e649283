/*
 * Forwards a nearby-spot query under the lon, lat and radius keys, with coordinates as numbers. It
 * also sends a language for the times and prices text.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetUluNearbyParkingSpotsRequestDto: UluBaseRequestDto
    {
		[JsonProperty("lon")]
		public double Longitude { get; set; }

		[JsonProperty("lat")]
		public double Latitude { get; set; }

		[JsonProperty("radius")]
		public int SearchRadius { get; set; }

		[JsonProperty("times_and_prices_language")]
		public string TimesAndPricesLanguage { get; set; }
    }
}
