/*
 * Empty request type for account deletion, carrying no fields at all.
 */
namespace Torraria.Domain.Models.AccountUpdate
{
    public class DeleteTorrariaAccountRequest
    {
    }
}
