/*
 * Contract for the app-facing account service, which works with plain strings and domain models
 * rather than DTOs and reports most outcomes as bools. It covers onboarding state, input checks,
 * account changes, session queries and the loading, refreshing and removal of cached data.
 */
using Torraria.Domain.Models.Account;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IAuthenticationService
    {
        bool IsOnboardingComplete();

        void SetOnboardingComplete();

        bool IsValidEmailAddress(string email);

        /// <summary>
        /// Returns a string, not a bool, so a check can yield a message rather than only pass or
        /// fail.
        /// </summary>
        string IsValidPassword(string password);

        bool PasswordsMatch(string password, string repeatPassword);

        Task<bool> Login(string email, string password);

        Task<bool> CreateAccount(string email, string password, string passwordConfirmation);

        Task<bool> UpdateEmail(string OldEmail, string NewEmail, string Password);

        Task<bool> UpdatePassword(string currentPassword, string newPassword, string confirmNewPassword);

        Task<bool> DeleteAccount(string password);

        Task<bool> UserIsLoggedIn();

        Task<bool> LogOut();

        void ClearNonUserSettingsCacheIfAppVersionOlder();

        Task CacheValtadorUserToken();

        Task<AccountResponse> GetUserAccount(bool refresh = false, bool failSilently = false);

        Task<string> GetTorrariaUserToken();

        Task<bool> RemoveNonCacheData();

        Task<bool> InitializeAllData(bool failSilently = false);

        Task<bool> RefreshAllData(bool failSilently = false);

        Task<bool> SynchronizeAccountData();

        Task AccountAlive();

        Task DevDeleteAllData();
    }
}
