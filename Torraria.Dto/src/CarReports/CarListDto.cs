/*
 * Carries a titled car list of one list type together with its cars.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Dto.CarReports
{
    public class CarListDto
    {
        /// <summary>
        /// The setter is private, but the JsonProperty attribute still lets Json.NET fill it during
        /// deserialization.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; private set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("list_type")]
        public CarListType ListType { get; set; }

        [JsonProperty("cars")]
        public IEnumerable<CarDto> Cars { get; set; }
    }
}
