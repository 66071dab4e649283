/*
 * Wraps one token string; nothing here checks or parses it.
 */
namespace Torraria.Domain.Models.Account
{
	public class LoginToken
	{
		public string Token { get; set; }
	}
}
