/*
 * Wraps a CarDto with its own id and a nullable ApkExpiryDate, left null when the payload has
 * none.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.CarReports
{
    public class MyCarDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("car")]
        public CarDto Car { get; set; }

        [JsonProperty("apk_expiry_date")]
        public DateTime? ApkExpiryDate { get; set; }
    }
}
