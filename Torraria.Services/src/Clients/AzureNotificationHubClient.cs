/*
 * Sends notification hub requests through the shared Call: registering a device, disabling
 * notifications and deleting a registration, each with its own function key from Config. Every
 * method reduces the HTTP response to a bool. The result is false when Call returned null, which
 * happens when offline or after failed retries, and also when the status code is not a success.
 */
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Dto.Account;
using Torraria.Dto.Subscriptions;
using Torraria.Services.APIs;
using Torraria.Services.APIs.AzureNotificationHubApi;
using Torraria.Services.APIs.FeedbackApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    class AzureNotificationHubClient : ApiClient<IAzureNotificationHubApi>, IAzureNotificationHubClient
    {
        public AzureNotificationHubClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            Domain.Contracts.IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog) { }

        /// <summary>
        /// Speculative priority means a failure reaches the exception handler with the non-user
        /// flag set.
        /// </summary>
        public async Task<bool> RegisterDevice(AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto)
        {
            var response = await Call(
                api => api.RegisterDevice(Config.RegisterAzureNotificationHubDeviceFunctionKey,
                    azureNotificationHubInstallationDto),
                priority: Priority.Speculative).ConfigureAwait(false);

            // A null response from Call becomes false, as does any non-success status.
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> DisableNotifications(bool disable)
        {
            // Uses Call's defaults: 3 retries, a 10 second timeout and UserInitiated priority.
            var response = await Call(api => api.DisableNotifications(Config.DisableNotificationsFunctionKey, disable)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> DeleteRegistration(string deviceToken)
        {
            var response = await Call(api => api.DeleteRegistration(Config.DeletePushNotificationRegistrationFunctionKey)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
