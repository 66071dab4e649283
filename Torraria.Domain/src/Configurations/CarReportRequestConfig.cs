/*
 * Wraps a string-to-string dictionary of settings read from the JSON key configs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class CarReportRequestConfig
    {
        [JsonProperty("configs")]
        public Dictionary<string, string> Configs { get; set; }
    }
}
