/*
 * Asks for the number of advertisements that match the same filter object the list request uses.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktAdvertisementsCountRequestDto : FunctionRequestDto
    {
        [JsonProperty("filters")]
        public AutomarktAdvertisementsFilterDto Filters { get; set; }
    }
}
