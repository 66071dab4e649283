/*
 * Passes the address search on together with the inherited company, cloud and token fields.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetUluSearchPredictionRequestDto : UluBaseRequestDto
    {
		[JsonProperty("address")]
		public string Address { get; set; }
    }
}
