/*
 * Wraps a single token string, sent or received under the token key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Login
{
    public class LoginTokenDto
    {
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
