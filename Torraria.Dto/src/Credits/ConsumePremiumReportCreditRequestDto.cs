/*
 * Request naming the license plate for a premium report credit, beside FunctionRequestDto members.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Credits
{
    public class ConsumePremiumReportCreditRequestDto : FunctionRequestDto
    {
        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }
    }
}
