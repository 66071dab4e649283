/*
 * Carries the editable profile fields for an account update, including language; Newsletter is a
 * non-nullable bool, so an unset value reads as false.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class UpdateTorrariaAccountRequestDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("newsletter")]
        public bool Newsletter { get; set; }
    }
}
