/*
 * Response giving remaining_credits as an int, 0 when the key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Credits
{
    public class ConsumePremiumReportCreditResponseDto : FunctionResponseDto
    {
        [JsonProperty("remaining_credits")]
        public int RemainingCredits { get; set; }
    }
}
