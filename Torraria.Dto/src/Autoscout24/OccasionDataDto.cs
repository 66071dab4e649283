/*
 * Brand, series and supplier strings for filtering occasions; OccasionFilterDto nests them under
 * the filter key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Autoscout24
{
    public class OccasionDataDto
    {
        [JsonProperty(PropertyName = "brand")]
        public string Brand { get; set; }

        [JsonProperty(PropertyName = "serie")]
        public string Serie { get; set; }

        [JsonProperty(PropertyName = "supplier")]
        public string Supplier { get; set; }
    }
}
