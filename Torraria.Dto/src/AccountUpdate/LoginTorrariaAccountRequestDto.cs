/*
 * Login request carrying only the account's e-mail address, under the "email" key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class LoginTorrariaAccountRequestDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
