/*
 * Exposes checkout settings as a string-to-string dictionary bound to the JSON key configs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class CheckoutConfig
    {
        [JsonProperty("configs")]
        public Dictionary<string, string> Configs { get; set; }
    }
}
