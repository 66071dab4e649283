/*
 * Login input carrying only an email address, with no password field.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class LoginTorrariaAccountRequest
    {
        public string Email { get; set; }
    }
}
