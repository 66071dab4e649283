/*
 * Returns advertisement summaries together with lists of brand and model names, plus whatever
 * FunctionResponseDto carries; every JSON key is mapped by attribute.
 */
using System.Collections.Generic;
using Torraria.Dto.Automarkt;
using Newtonsoft.Json;

namespace Torraria.Dto.Advertisements
{
    public class GetAdvertisementsResponseDto : FunctionResponseDto
    {
        [JsonProperty("adverts")]
        public List<AdvertisementSummaryDto> AdvertisementSummaries { get; set; }

        [JsonProperty("brands")]
        public List<string> Brands { get; set; }

        [JsonProperty("models")]
        public List<string> Models { get; set; }
    }
}
