/*
 * Reports a payment account status as plain text plus a redirect_url, and both are null when the
 * reply omits them.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetPaymentAccountStatusResponseDto : ParkingResponseDto
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("redirect_url")]
        public string RedirectUrl { get; set; }
    }
}
