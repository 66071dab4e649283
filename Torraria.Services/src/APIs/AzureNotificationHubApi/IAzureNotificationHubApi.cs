/*
 * Declares the Refit contract for push-notification device calls: installing a registration from a
 * request body, turning notifications on or off, and removing the registration.
 */
using System.Threading.Tasks;
using Torraria.Dto.Subscriptions;
using Refit;

namespace Torraria.Services.APIs.AzureNotificationHubApi
{
    public interface IAzureNotificationHubApi : IApi
    {
        [Post("/device/install")]
        Task<ApiResponse<object>> RegisterDevice([AliasAs("functionKey")] string registerAzureNotificationHubDeviceFunctionKey, [Body] AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto);

        /// <summary>
        /// Neither argument is a body, so both go as query parameters, functionKey and disable, and
        /// no body is sent.
        /// </summary>
        [Post("/device/disable")]
        Task<ApiResponse<object>> DisableNotifications([AliasAs("functionKey")] string disableNotificationsFunctionKey, [AliasAs("disable")] bool disable);

        [Post("/device/uninstall")]
        Task<ApiResponse<object>> DeleteRegistration([AliasAs("functionKey")] string deletePushNotificationRegistrationFunctionKey);
    }
}
