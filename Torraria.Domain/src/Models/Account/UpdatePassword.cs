/*
 * Carries the current password, the new one and its confirmation.
 */
namespace Torraria.Domain.Models.Account
{
	public class UpdatePassword
	{
		public string PasswordCurrent { get; set; }
		public string NewPassword { get; set; }
		public string NewPasswordConfirmation { get; set; }
	}
}
