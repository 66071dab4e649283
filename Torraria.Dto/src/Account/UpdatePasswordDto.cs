/*
 * Carries a password change as JSON; the new password goes under the plain "password" key and its
 * repeat under "password_confirmation".
 */
namespace Torraria.Dto.Account
{

    using Newtonsoft.Json;

    public class UpdatePasswordDto
    {
        [JsonProperty("password_current")]
        public string PasswordCurrent { get; set; }
        [JsonProperty("password")]
        public string NewPassword { get; set; }
        [JsonProperty("password_confirmation")]
        public string NewPasswordConfirmation { get; set; }
    }
}
