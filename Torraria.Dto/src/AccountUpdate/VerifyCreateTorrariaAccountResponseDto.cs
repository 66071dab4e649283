/*
 * Result of verifying account creation: a success flag, error text and a user token, which stays
 * null if the JSON omits it.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyCreateTorrariaAccountResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        [JsonProperty("user_token")]
        public string UserToken { get; set; }
    }
}
