/*
 * Adds a redirect_url string to the base parking response fields.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreatePaymentRegistrationResponseDto : ParkingResponseDto
    {
        [JsonProperty("redirect_url")]
        public string RedirectUrl { get; set; }
    }
}
