/*
 * Title and content strings of a WordPress item, read from the title and content keys.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.WordPress
{
    public class WpContent
    {
        [JsonProperty("title")] 
        public string Title { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
