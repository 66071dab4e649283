/*
 * Result of verifying a login: a success flag, error text and a user token string, which is null
 * when the JSON omits it.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyLoginTorrariaAccountResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        [JsonProperty("user_token")]
        public string UserToken { get; set; }
    }
}
