/*
 * Holds a string-to-string dictionary read from the JSON object under the key headers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class HeaderConfig
    {
        [JsonProperty("headers")]
        public Dictionary<string, string> Headers { get; set; }
    }
}
