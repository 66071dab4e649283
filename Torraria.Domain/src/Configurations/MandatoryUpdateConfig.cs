/*
 * Carries one show_banner flag, which stays false whenever the JSON leaves it out.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public sealed class MandatoryUpdateConfig
    {
        [JsonProperty("show_banner")]
        public bool ShowBanner { get; set; }
    }
}
