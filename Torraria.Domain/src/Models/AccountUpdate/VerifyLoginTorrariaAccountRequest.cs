/*
 * Carries the verification code that confirms a login.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
	public class VerifyLoginTorrariaAccountRequest
	{
		public string VerificationCode { get; set; }
	}
}
