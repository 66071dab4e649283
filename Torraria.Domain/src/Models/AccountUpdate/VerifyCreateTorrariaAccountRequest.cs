/*
 * Carries a single verification code for the account-creation verification step.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class VerifyCreateTorrariaAccountRequest
    {
        public string VerificationCode { get; set; }
    }
}
