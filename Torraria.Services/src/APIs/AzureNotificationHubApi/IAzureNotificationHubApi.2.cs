/*
 * Refit contract for push-notification device registration: register, disable and delete. Each
 * call returns ApiResponse so callers read the status.
 */
using Torraria.Dto.Subscriptions;
using Polly;
using Refit;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.AzureNotificationHubApi
{
    public interface IAzureNotificationHubApi
    {
        [Post("/RegisterAzureNotificationHubDevice")]
        Task<ApiResponse<object>> RegisterDevice([AliasAs("code")] string registerAzureNotificationHubDeviceFunctionKey, 
                                                 [Body] AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto);

        /// <summary>
        /// This POST has no body, so both the key and the disable flag travel as query parameters.
        /// </summary>
        [Post("/DisablePushNotifications")]
        Task<ApiResponse<object>> DisableNotifications([AliasAs("code")] string disableNotificationsFunctionKey,
                                                        [AliasAs("disable")] bool disable);

        /// <summary>
        /// Uses HTTP DELETE with only the key, so the call names no registration in its parameters.
        /// </summary>
        [Delete("/DeletePushNotificationRegistration")]
        Task<ApiResponse<object>> DeleteRegistration([AliasAs("code")] string deletePushNotificationRegistrationFunctionKey);
    }
}
