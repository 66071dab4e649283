/*
 * Asks for one page of a car list, chosen by list id and type; no bounds on the page fields are
 * enforced here.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.CarReports
{
    public class CarListRequestDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("type")]
        public CarListType Type { get; set; }

        [JsonProperty("page_number")]
        public int PageNumber { get; set; }

        [JsonProperty("page_items_count")]
        public int PageItemsCount { get; set; }
    }
}
