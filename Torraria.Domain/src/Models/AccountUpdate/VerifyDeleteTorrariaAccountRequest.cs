/*
 * Carries a single verification code for the account-deletion verification step.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class VerifyDeleteTorrariaAccountRequest
    {
        public string VerificationCode { get; set; }
    }
}
