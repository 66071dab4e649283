/*
 * Sends the verification_code string for the account-creation verification step.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class VerifyCreateTorrariaAccountRequestDto
    {
        [JsonProperty("verification_code")]
        public string VerificationCode { get; set; }
    }
}
