/*
 * Carries an e-mail address, phone number and message text for the seller of one Automarkt
 * advertisement, which is identified by its id as a string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public sealed class SendEmailToSellerRequestDto : FunctionRequestDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("email_message")]
        public string EmailMessage { get; set; }

        [JsonProperty("automarkt_advertisement_id")]
        public string AutomarktAdvertisementId { get; set; }
    }
}
