/*
 * Runs the user account lifecycle against a remote account client, where create, update, delete
 * and login each take two calls: one sends the request and a second sends the verification code.
 * Only a verified create or login changes local state, through SetUserToken, which clears the
 * general cache, stores the user token in the secure cache and refreshes all user data; an
 * analytics event is then tracked. Logging out forces a new device token, removes the user token,
 * clears the cache and refreshes user data again. Account details are cached under one key, and
 * the account alive call is throttled by a stored date.
 */
using System;
using System.Threading.Tasks;
using Torraria.Dto.AccountUpdate;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using static Torraria.Settings.Config;
using AccountDomain = Torraria.Domain.Models.AccountUpdate;

namespace Torraria.Services.Services
{
    class TorrariaAccountService : ITorrariaAccountService, IUserDataCommandListener
    {
        private readonly ITorrariaAccountClient _accountClient;

        private readonly IAnalyticsService _analyticsService;

        private readonly IUserDataService _userDataService;

        private readonly IDeviceTokenService _deviceTokenService;

        private readonly IPreferencesCache _preferencesCache;

        private readonly ICache _cache;

        private readonly ISecureCache _secureCache;

        public TorrariaAccountService(ITorrariaAccountClient accountClient, ICache cache, ISecureCache secureCache, IAnalyticsService analyticsService,IUserDataService userDataService, IDeviceTokenService deviceTokenService, IPreferencesCache preferencesCache)
        {
            _accountClient = accountClient;
            _cache = cache;
            _secureCache = secureCache;
            _analyticsService = analyticsService;
            _userDataService = userDataService;
            _deviceTokenService = deviceTokenService;
            _preferencesCache = preferencesCache;
        }
        /// <summary>
        /// Only sends the request; no token is stored until VerifyCreateTorrariaAccount succeeds
        /// with the code.
        /// </summary>
        public async Task<AccountDomain.CreateTorrariaAccountResponse> CreateTorrariaAccount(string email, string firstName = null, string lastName = null, bool newsLetter = false)
        {

            var createTorrariaAccountRequest = new AccountDomain.CreateTorrariaAccountRequest
            {
                Email = email,
                FirstName = firstName,
                LastName = lastName,
                NewsLetter = newsLetter
            };

            return await _accountClient.CreateTorrariaAccount(createTorrariaAccountRequest).ConfigureAwait(false);
        }

        public async Task<AccountDomain.VerifyCreateTorrariaAccountResponse> VerifyCreateTorrariaAccount(string verificationCode)
        {

            var verifyCreateTorrariaAccountRequest = new AccountDomain.VerifyCreateTorrariaAccountRequest
            {
                VerificationCode = verificationCode
            };

            AccountDomain.VerifyCreateTorrariaAccountResponse response = await _accountClient.VerifyCreateTorrariaAccount(verifyCreateTorrariaAccountRequest).ConfigureAwait(false);

            // On a failed verification the response is returned without touching the token, caches
            // or analytics.
            if (response.IsSuccess)
            {
                await SetUserToken(response.UserToken).ConfigureAwait(false);

                _analyticsService.TrackEvent(new SignUpEvent());
            }

            return response;
        }

        /// <summary>
        /// The update and its verification pass responses straight back; neither stores a token nor
        /// clears caches, so cached account details stay until the next refresh.
        /// </summary>
        public async Task<AccountDomain.UpdateTorrariaAccountResponse> UpdateTorrariaAccount(string email, string firstName, string lastName, bool newsletter)
        {
            AccountDomain.UpdateTorrariaAccountRequest updateTorrariaAccountRequest = new AccountDomain.UpdateTorrariaAccountRequest
            {
                Email = email,
                FirstName = firstName,
                LastName = lastName,
                Newsletter = newsletter
            };

            return await _accountClient.UpdateTorrariaAccount(updateTorrariaAccountRequest).ConfigureAwait(false);
        }

        public async Task<AccountDomain.VerifyUpdateTorrariaAccountResponse> VerifyUpdateTorrariaAccount(string verificationCode)
        {

            var verifyUpdateTorrariaAccountRequest = new AccountDomain.VerifyUpdateTorrariaAccountRequest
            {
                VerificationCode = verificationCode
            };

            return await _accountClient.VerifyUpdateTorrariaAccount(verifyUpdateTorrariaAccountRequest).ConfigureAwait(false);
        }

        /// <summary>
        /// The delete request carries no fields; neither this call nor VerifyDeleteTorrariaAccount
        /// removes the stored token or clears caches.
        /// </summary>
        public async Task<AccountDomain.DeleteTorrariaAccountResponse> DeleteTorrariaAccount()
        {
            var deleteTorrariaAccountRequest = new AccountDomain.DeleteTorrariaAccountRequest
            {
                
            };

            return await _accountClient.DeleteTorrariaAccount(deleteTorrariaAccountRequest).ConfigureAwait(false);
        }

        public async Task<AccountDomain.VerifyDeleteTorrariaAccountResponse> VerifyDeleteTorrariaAccount(string verificationCode)
        {

            var verifyDeleteTorrariaAccountRequest = new AccountDomain.VerifyDeleteTorrariaAccountRequest
            {
                VerificationCode = verificationCode
            };

            return await _accountClient.VerifyDeleteTorrariaAccount(verifyDeleteTorrariaAccountRequest).ConfigureAwait(false);
        }

        public async Task<AccountDomain.LoginTorrariaAccountResponse> LoginTorrariaAccount(string email)
        {
            var loginTorrariaAccountRequest = new AccountDomain.LoginTorrariaAccountRequest
            {
                Email = email
            };

            return await _accountClient.LoginTorrariaAccount(loginTorrariaAccountRequest).ConfigureAwait(false);
        }

        public async Task<AccountDomain.VerifyLoginTorrariaAccountResponse> VerifyLoginTorrariaAccount(string verificationCode)
        {

            var verifyLoginTorrariaAccountRequest = new AccountDomain.VerifyLoginTorrariaAccountRequest
            {
                VerificationCode = verificationCode
            };

            AccountDomain.VerifyLoginTorrariaAccountResponse response = await _accountClient.VerifyLoginTorrariaAccount(verifyLoginTorrariaAccountRequest).ConfigureAwait(false);

            // A successful login code goes through the same token path as account creation, then
            // tracks a login event instead of a sign-up event.
            if (response.IsSuccess)
            {
                await SetUserToken(response.UserToken).ConfigureAwait(false);

                _analyticsService.TrackEvent(new LoginEvent());
            }


            return response;
        }

        private async Task SetUserToken(string userToken)
        {
            // The general cache is emptied before the new token is stored, so nothing cached for a
            // previous session remains, and the token is already in the secure cache when the
            // forced refresh of all user data runs.
            _cache.RemoveAll();
            await _secureCache.Insert(TorrariaUserTokenCacheKey, userToken).ConfigureAwait(false);
            await _userDataService.RefreshAllUserData(true).ConfigureAwait(false);
        }

        public async Task<bool> LogOut()
        {
            // The device token is force-fetched while the user token is still stored, before that
            // token is removed and the cache cleared.
            await _deviceTokenService.GetOrFetchDeviceToken(true).ConfigureAwait(false);

            _secureCache.Remove(TorrariaUserTokenCacheKey);
            _cache.RemoveAll();
            await _userDataService.RefreshAllUserData(true).ConfigureAwait(false);
            // Returns true in every case that does not throw.
            return true;
        }

        public async Task<bool> IsLoggedIn()
        {
            string userToken = await _secureCache.Get(TorrariaUserTokenCacheKey).ConfigureAwait(false);
            // Logged-in means only that a non-empty token is stored; the token is not checked with
            // the server.
            return !string.IsNullOrEmpty(userToken);
        }

        public async Task<AccountDomain.GetTorrariaAccountResponse> GetTorrariaAccount(bool refresh = false, bool failSilently = false)
        {
            // GetOrFetch gets the client call and the refresh flag under
            // TorrariaUserAccountCacheKey. GetAccount uses the same key, so both work on one
            // entry, which SetUserToken and LogOut clear through RemoveAll.
            var getOrFetchResponse = await _cache.GetOrFetch(TorrariaUserAccountCacheKey, () =>
                _accountClient.GetAccount(failSilently), refresh).ConfigureAwait(false);

            return getOrFetchResponse.Result;
        }

        public async Task AccountAlive()
        {
            // Example: a date recorded 20 days ago is later than now minus one month, so the call
            // is skipped; one recorded 40 days ago lets it through.
            var accountAlive = _preferencesCache.GetDateTime(AccountAliveCacheKey);
            //don't call account alive endpoint more than once a month.
            if (accountAlive > DateTime.UtcNow.AddMonths(-1))
            {
                return;
            }

            if (!await _accountClient.AccountAlive().ConfigureAwait(false))
            {
                return;
            }

            // The date is stored only after the client returns true, so a failed call is retried
            // on the next AccountAlive.
            _preferencesCache.Insert(AccountAliveCacheKey, DateTime.UtcNow);
        }

        public async Task<AccountDomain.GetTorrariaAccountResponse> GetAccount(bool refresh = false, bool failSilently = false)
        {
            var getOrFetchResponse = await _cache.GetOrFetch(TorrariaUserAccountCacheKey, () =>
                _accountClient.GetAccount(failSilently), refresh).ConfigureAwait(false);

            return getOrFetchResponse.Result;
        }

        public Task InitializeData()
        {
            // Preloads the account with refresh off and failSilently false.
            return GetAccount(false, false);
        }
    }
}
