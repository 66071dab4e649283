/*
 * Manages the device's Azure Notification Hubs registration: registering with a platform-built
 * request, toggling notifications, deleting by device token and refreshing expired registrations.
 */
using Torraria.Dto.Subscriptions;
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IAzureNotificationHubService
    {
        Task RegisterDevice(AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto);
        Task DisableNotifications(bool disable);
        Task DeleteRegistration(string deviceToken);
        Task UpdateRegistrationIfExpired();
    }
}
