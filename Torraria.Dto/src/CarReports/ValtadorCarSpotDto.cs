/*
 * Flat car spot record whose keys differ from CarDto's, for example licenseplate and atlcode. The
 * four flags and RequestedAt are nullable, so a missing key stays null instead of turning into
 * false or DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.CarReports
{
    public class ValtadorCarSpotDto
    {
        [JsonProperty("licenseplate")]
        public string LicensePlate { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("serie")]
        public string Serie { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("atlcode")]
        public string Atlcode { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("requested_at")]
        public DateTime? RequestedAt { get; set; }

        /// <summary>
        /// A null flag means the key was absent; consumers must treat it apart from an explicit
        /// false.
        /// </summary>
        [JsonProperty("premium")]
        public bool? IsPremium { get; set; }

        [JsonProperty("favorite")]
        public bool? IsFavorite { get; set; }

        [JsonProperty("history")]
        public bool? IsHistory { get; set; }

        [JsonProperty("mine")]
        public bool? IsMine { get; set; }
    }
}
