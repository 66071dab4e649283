/*
 * Declares a synchronous request for notification permission that returns a bool.
 */
namespace Torraria.Core.Services.Contracts
{
    public interface IPermissionService
    {
        bool RequestNotificationsPermission();
    }
}
