using Newtonsoft.Json;
using System;

namespace Torraria.Dto.KilometerCheck
{
    /// <summary>
    /// Result of one odometer check, returned for a request of the same plate, reading and unit.
    /// </summary>
    public class KilometerCheckDto
    {
        /// <summary>
        /// Request identifier
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// UTC date of request.
        /// </summary>
        [JsonProperty("date_requested")]
        public DateTime DateRequested { get; set; }

        /// <summary>
        /// License plate number in uppercase.
        /// </summary>
        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Kilometers as submitted according to the metric unit.
        /// </summary>
        [JsonProperty("kilometers")]
        public int Kilometers { get; set; }

        /// <summary>
        /// Metric unit of the kilometers (K = kilometers, M = miles).
        /// </summary>
        [JsonProperty("metric_unit")]
        public string MetricUnit { get; set; }

        /// <summary>
        /// Kilometer check verdict (betrouwbaar / onbetrouwbaar / onzeker)
        /// </summary>
        [JsonProperty("verdict")]
        public string Verdict { get; set; }

        /// <summary>
        /// Kilometer check explanation (betrouwbare km-stand / onbetrouwbare km-stand / onzekere km-stand)
        /// </summary>
        [JsonProperty("explanation")]
        public string Explanation { get; set; }

        /// <summary>
        /// Logical or illogical? True means logical, false means illogical.
        /// </summary>
        [JsonProperty("is_logical")]
        public bool IsLogical { get; set; }

        /// <summary>
        /// An error message (if any)
        /// </summary>
        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }
    }
}
