/*
 * Carries the verification code for the login verification step.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyLoginTorrariaAccountRequestDto
    {
        [JsonProperty("verification_code")]
        public string VerificationCode { get; set; }
    }
}
