/*
 * Account-creation result that adds nothing to the inherited error string and success flag.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class CreateTorrariaAccountResponse : BaseTorrariaAccountResponse
    {
    }
}
