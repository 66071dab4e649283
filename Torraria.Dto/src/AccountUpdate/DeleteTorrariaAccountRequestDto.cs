/*
 * An empty request body for account deletion; it carries no fields.
 */
namespace Torraria.Dto.AccountUpdate
{
    public class DeleteTorrariaAccountRequestDto
    {
    }
}
