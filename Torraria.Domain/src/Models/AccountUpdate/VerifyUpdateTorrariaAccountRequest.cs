/*
 * Carries the verification code that confirms an account update.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
	public class VerifyUpdateTorrariaAccountRequest
	{
		public string VerificationCode { get; set; }
	}
}
