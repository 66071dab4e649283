/*
 * Returns one advertisement's detail plus a report link; the detail's JSON key is its C# property
 * name.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class GetAutomarktAdvertisementResponseDto : FunctionResponseDto
    {
        public AutomarktAdvertisementDto AutomarktAdvertisement { get; set; }

        [JsonProperty("rdw_car_report_link")]
        public string RdwCarReportLink { get; set; }
    }
}
