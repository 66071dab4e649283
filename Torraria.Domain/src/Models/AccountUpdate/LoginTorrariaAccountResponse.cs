/*
 * Login result with only the inherited error string and success flag.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class LoginTorrariaAccountResponse : BaseTorrariaAccountResponse
    {
    }
}
