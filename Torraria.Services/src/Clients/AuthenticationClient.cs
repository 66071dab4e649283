/*
 * Wraps each account and device-registration endpoint of IAuthenticationApi in a call through the
 * ApiClient base class's Call method, passing the matching function key from Config plus any
 * request body. Methods that return a DTO hand the base call's task straight back to the caller.
 * The delete, alive and synchronize methods await the raw response and reduce it to a success
 * flag. Options differ per endpoint: user-facing account actions ask for UserInitiated priority,
 * GetAccount lowers it when told to fail silently, and registration, alive and synchronize set
 * their own retry counts.
 */
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto;
using Torraria.Dto.Account;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.Login;
using Torraria.Services.APIs.Authentication;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    internal class AuthenticationClient : ApiClient<IAuthenticationApi>, IAuthenticationClient
    {
        public AuthenticationClient(IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public Task<LoginTokenDto> Login(AccountDto account)
        {
            return Call(api => api.Login(Config.LoginMyTorrariaFunctionKey, account),
                priority: Priority.UserInitiated);
        }

        public Task<AccountResponseDto> CreateAccount(CreateAccountDto account)
        {
            return Call(api => api.CreateAccount(Config.CreateMyTorrariaAccountFunctionKey, account),
                priority: Priority.UserInitiated);
        }

        public async Task<bool> DeleteAccount(AccountDto accountDto)
        {
            var response = await Call(api => api.DeleteAccount(Config.DeleteMyTorrariaAccountFunctionKey, accountDto),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            // The null-conditional makes a missing response count as false, so the caller gets
            // false both for a non-success status and for no response at all.
            return response?.IsSuccessStatusCode ?? false;
        }

        public Task<AccountResponseDto> GetAccount(bool failSilently)
        {
            // A true failSilently selects Background priority instead of UserInitiated;
            // AuthenticationService forwards its own failSilently flag here when it loads the
            // account during a refresh.
            return Call(api => api.GetAccount(Config.GetMyTorrariaAccountFunctionKey),
                priority: failSilently ? Priority.Background : Priority.UserInitiated);
        }

        public async Task<bool> AccountAlive()
        {
            // Only one retry is requested here, against ten for RegisterDevice.
            var response = await Call(api => api.AccountAlive(Config.AccountAliveFunctionKey),
                maxRetries: 1).ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }

        public Task<DeviceRegistrationResponseDto> RegisterDevice(DeviceInfoDto deviceInfo)
        {
            return Call(api => api.RegisterDevice(Config.RegisterDeviceFunctionKey, deviceInfo),
                maxRetries: 10);
        }

        public async Task<bool> SynchronizeAccountData()
        {
            // Two retries and a cacheDurationInSeconds of 20 are handed to Call, and the response
            // is reduced to a success flag in the same way as DeleteAccount.
            var response = await Call(api => api.SynchronizeAccountData(Config.SynchronizeAccountDataFunctionKey),
                maxRetries: 2,
                cacheDurationInSeconds: 20).ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }

        public Task<AccountResponseDto> UpdateEmail(UpdateEmailDto updateEmail)
        {
            // No priority or retry arguments are given, so the update calls run with Call's
            // defaults.
            return Call(api => api.UpdateEmail(Config.UpdateEmailMyTorrariaFunctionKey, updateEmail));
        }

        public Task<AccountResponseDto> UpdatePassword(UpdatePasswordDto updatePassword)
        {
            return Call(api => api.UpdatePassword(Config.UpdatePasswordMyTorrariaFunctionKey, updatePassword));
        }
    }
}
