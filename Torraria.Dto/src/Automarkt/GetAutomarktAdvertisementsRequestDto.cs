/*
 * Requests one page of Automarkt advertisements with optional ordering and the shared filter
 * object; a null Page leaves the page unspecified.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktAdvertisementsRequestDto : FunctionRequestDto
    {
        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("order")]
        public string OrderBy { get; set; }

        [JsonProperty("filters")]
        public AutomarktAdvertisementsFilterDto Filters { get; set; }
    }
}
