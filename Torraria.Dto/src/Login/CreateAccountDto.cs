/*
 * Carries sign-up input: an e-mail address, a password and its repeated confirmation, and a
 * Conditions flag that reads as false if the key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Login
{
    public class CreateAccountDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("password_confirmation")]
        public string PasswordConfirmation { get; set; }

        [JsonProperty("conditions")]
        public bool Conditions { get; set; }
    }
}
