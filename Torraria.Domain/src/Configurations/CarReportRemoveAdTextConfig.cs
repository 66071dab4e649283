/*
 * Wraps a single string read from the JSON key text.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class CarReportRemoveAdTextConfig
    {
        [JsonProperty("text")] public string Text { get; set; }
    }
}
