/*
 * Returns a page of advertisement summaries and whether another page exists; HasNextPage reads as
 * false when the key is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktAdvertisementsResponseDto : FunctionResponseDto
    {
        [JsonProperty("adverts")]
        public List<AutomarktAdvertisementSummaryDto> Adverts { get; set; }

        [JsonProperty("has_next_page")]
        public bool HasNextPage { get; set; }
    }
}
