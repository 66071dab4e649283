/*
 * Declares notification-hub device calls, each returning only a bool: register from a request DTO,
 * disable or re-enable notifications, and delete a registration by token.
 */
using Torraria.Dto.Subscriptions;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IAzureNotificationHubClient
    {
        Task<bool> RegisterDevice(AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto);

        Task<bool> DisableNotifications(bool disable);

        Task<bool> DeleteRegistration(string deviceToken);
    }
}
