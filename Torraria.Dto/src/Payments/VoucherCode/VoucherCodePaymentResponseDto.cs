/*
 * Reports success as a bool and errors as one string rather than a list.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments.VoucherCode
{
    public class VoucherCodePaymentResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }
}
