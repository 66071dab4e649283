/*
 * Pairs a car list id with a single CarDto for an update of that list.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports
{
    public class CarListUpdateRequestDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("car")]
        public CarDto Car { get; set; }
    }
}
