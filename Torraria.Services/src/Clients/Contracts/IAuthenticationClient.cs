/*
 * Contract for the client layer over the authentication endpoints: it takes the same DTOs but no
 * key arguments, so implementations supply those. Delete, synchronize and alive checks report a
 * bool instead of a response object.
 */
using Torraria.Dto.Account;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.Login;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IAuthenticationClient
    {
        Task<LoginTokenDto> Login(AccountDto account);

        Task<AccountResponseDto> CreateAccount(CreateAccountDto account);

        Task<AccountResponseDto> GetAccount(bool failSilently);

        Task<AccountResponseDto> UpdateEmail(UpdateEmailDto updateEmail);

        Task<AccountResponseDto> UpdatePassword(UpdatePasswordDto updatePassword);

        Task<bool> DeleteAccount(AccountDto account);

        Task<DeviceRegistrationResponseDto> RegisterDevice(DeviceInfoDto deviceInfo);

        Task<bool> SynchronizeAccountData();

        Task<bool> AccountAlive();
    }
}
