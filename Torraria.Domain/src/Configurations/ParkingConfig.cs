/*
 * Remote parking settings; Newtonsoft.Json maps the snake_case key onto the auto-stop flag.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class ParkingConfig
    {
        [JsonProperty("enable_feature_auto_stop_parking")]
        public bool EnableFeatureAutomaticStopParking { get; set; }
    }
}
