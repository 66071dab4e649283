/*
 * Holds sign-up form input: email, password, its confirmation and a conditions flag.
 */
namespace Torraria.Domain.Models.Account
{
	public class CreateAccount
	{
		public string Email { get; set; }
		public string Password { get; set; }
		public string PasswordConfirmation { get; set; }
		public bool Conditions { get; set; }
	}
}
