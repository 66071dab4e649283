/*
 * Holds the address text to search for. Unlike its Ulu counterpart, it has no base class.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetSearchPredictionRequestDto
    {
        [JsonProperty("address")]
        public string Address { get; set; }
    }
}
