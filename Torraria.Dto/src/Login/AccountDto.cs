/*
 * Carries a username and password pair under the username and password JSON keys.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Login
{
    public class AccountDto
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
