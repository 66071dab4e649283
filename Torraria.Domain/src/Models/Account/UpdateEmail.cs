/*
 * Carries old and new email addresses plus a password.
 */
namespace Torraria.Domain.Models.Account
{
	public class UpdateEmail
	{
		public string OldEmail { get; set; }
		public string NewEmail { get; set; }
		public string Password { get; set; }
	}
}
