/*
 * Event-add result adding no members to the shared function response type.
 */
namespace Torraria.Domain.Models.Automarkt
{
    public class AddAutomarktEventResponse : FunctionResponse
    {
    }
}
