/*
 * Reads product_switches as a dictionary whose keys and values are both plain strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class ProductSwitchConfig
    {
        [JsonProperty("product_switches")]
        public Dictionary<string, string> ProductSwitches { get; set; }
    }
}
