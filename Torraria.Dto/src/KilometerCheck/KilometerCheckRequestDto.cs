using Torraria.Dto.Extensions;
using Newtonsoft.Json;

namespace Torraria.Dto.KilometerCheck
{
    /// <summary>
    /// Request for an odometer plausibility check; Kilometers is read in the unit given by
    /// MetricUnit.
    /// </summary>
    public class KilometerCheckRequestDto
    {
        /// <summary>
        /// The license plate of the car, please use format 99-XX-99.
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

        public override string ToString()
        {
            // Reflection dump of every public property; useful for logging requests.
            return this.ToDetailedString();
        }
    }
}
