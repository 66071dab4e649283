/*
 * Requests one Automarkt advertisement by its id, passed as a string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public sealed class GetAutomarktAdvertisementRequestDto : FunctionRequestDto
    {
        [JsonProperty("advert_id")]
        public string AdvertId { get; set; }
    }
}
