/*
 * Returns the matching advertisement count; a missing key yields zero.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktAdvertisementsCountResponseDto : FunctionResponseDto
    {
        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
