/*
 * Carries the verification code for confirming a pending account update.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyUpdateTorrariaAccountRequestDto
    {
        [JsonProperty("verification_code")]
        public string VerificationCode { get; set; }
    }
}
