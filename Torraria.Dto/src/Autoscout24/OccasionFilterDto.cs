/*
 * Wraps an OccasionDataDto so the JSON body nests it inside a filter object.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Autoscout24
{
    public class OccasionFilterDto
    {
        [JsonProperty(PropertyName = "filter")]
        public OccasionDataDto OccasionDataDto { get; set; }
    }
}
