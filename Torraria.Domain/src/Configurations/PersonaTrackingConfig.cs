/*
 * Exposes the JSON flag enable_persona_tracking as EnableTracking, which is false when the key is
 * absent.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class PersonaTrackingConfig
    {
        [JsonProperty("enable_persona_tracking")]
        public bool EnableTracking { get; set; }
    }
}
