/*
 * Login verification response; adds the user token to VerificationResponse's members.
 */
using Torraria.Domain.Models.Verification;

namespace Torraria.Domain.Models.AccountUpdate
{
	public class VerifyLoginTorrariaAccountResponse : VerificationResponse
	{
		public string UserToken { get; set; }
	}
}
