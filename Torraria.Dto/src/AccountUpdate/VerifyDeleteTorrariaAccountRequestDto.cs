/*
 * Carries the verification code for the account-deletion verification step.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyDeleteTorrariaAccountRequestDto
    {
        [JsonProperty("verification_code")]
        public string VerificationCode { get; set; }
    }
}
