/*
 * Response for verifying an account deletion; adds nothing to VerificationResponse.
 */
using Torraria.Domain.Models.Verification;

namespace Torraria.Domain.Models.AccountUpdate
{
	public class VerifyDeleteTorrariaAccountResponse : VerificationResponse
	{
	}
}
