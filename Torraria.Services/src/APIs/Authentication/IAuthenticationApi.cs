/*
 * Declares the HTTP endpoints of the account backend as a Refit interface, from which Refit
 * generates the calling client. Every method passes its own key as the "code" query parameter and,
 * where it has one, sends a DTO as the request body.
 */
using Torraria.Dto.Account;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.Login;
using Refit;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.Authentication
{
    public interface IAuthenticationApi
    {
        /// <summary>
        /// Returning ApiResponse&lt;object&gt; gives the caller the status code and lets a failing
        /// status come back as a value rather than an exception; the methods returning a DTO
        /// instead throw on a non-success status.
        /// </summary>
        [Post("/AccountAlive")]
        Task<ApiResponse<object>> AccountAlive([AliasAs("code")] string accountAliveFunctionKey);

        [Post("/CreateMyTorrariaAccount")]
        Task<AccountResponseDto> CreateAccount([AliasAs("code")] string createMyTorrariaAccountFunctionKey, [Body] CreateAccountDto account);

        [Post("/DeleteMyTorrariaAccount")]
        Task<ApiResponse<object>> DeleteAccount([AliasAs("code")] string deleteMyTorrariaAccountFunctionKey, [Body] AccountDto accountDto);

        [Get("/GetMyTorrariaAccount")]
        Task<AccountResponseDto> GetAccount([AliasAs("code")] string getMyTorrariaAccountFunctionKey);

        [Post("/LoginMyTorraria")]
        Task<LoginTokenDto> Login([AliasAs("code")] string loginMyTorrariaFunctionKey, [Body] AccountDto account);

        [Post("/RegisterDevice")]
        Task<DeviceRegistrationResponseDto> RegisterDevice([AliasAs("code")] string registerDeviceFunctionKey, [Body] DeviceInfoDto deviceInfo);

        [Get("/SynchronizeAccountData")]
        Task<ApiResponse<object>> SynchronizeAccountData([AliasAs("code")] string synchronizeAccountDataFunctionKey);

        [Post("/UpdateEmailMyTorraria")]
        Task<AccountResponseDto> UpdateEmail([AliasAs("code")] string updateEmailMyTorrariaFunctionKey, [Body] UpdateEmailDto updateEmail);

        [Post("/UpdatePasswordMyTorraria")]
        Task<AccountResponseDto> UpdatePassword([AliasAs("code")] string updatePasswordMyTorrariaFunctionKey, [Body] UpdatePasswordDto updatePassword);
    }
}
