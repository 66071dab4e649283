/*
 * Verification result from the shared verification response type, extended with a user token
 * string.
 */
using Torraria.Domain.Models.Verification;

namespace Torraria.Domain.Models.AccountUpdate
{
    public class VerifyCreateTorrariaAccountResponse : VerificationResponse
    {
        public string UserToken { get; set; }
    }
}
