/*
 * Carries an account's identity and profile fields as read from JSON, on top of whatever
 * ErrorMessageDto adds; Newsletter reads as false when the key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Account
{
    public class AccountResponseDto : ErrorMessageDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("first_name")]

        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("newsletter")]
        public bool Newsletter { get; set; }
    }
}
