/*
 * Carries an email change as JSON; the current address goes under the plain "email" key, beside
 * "new_email" and "password".
 */
namespace Torraria.Dto.Account
{

    using Newtonsoft.Json;

    public class UpdateEmailDto
    {
        [JsonProperty("email")]
        public string OldEmail { get; set; }
        [JsonProperty("new_email")]
        public string NewEmail { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
