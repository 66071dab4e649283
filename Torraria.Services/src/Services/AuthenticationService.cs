/*
 * Handles sign-up, login, logout and account changes, and the app-wide data refresh that follows
 * them, on top of IAuthenticationClient and several caches. Login stores the returned token in the
 * secure cache under the user token key. UserIsLoggedIn and GetTorrariaUserToken read that token
 * back, LogOut removes it, and both Login and LogOut then call RefreshAllData. RefreshAllData
 * checks connectivity, empties the general cache, then concurrently clears image caching and runs
 * InitializeAllData, which starts every dependent service's fetch at once and turns any exception
 * into false. The preferences cache holds the onboarding flag, the last app version and the time
 * of the last successful AccountAlive call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Account;
using Torraria.Dto;
using Torraria.Dto.Account;
using Torraria.Dto.DeviceRegistration;
using Torraria.Dto.Login;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    internal class AuthenticationService : IAuthenticationService
    {
        readonly ICache _cache;

        readonly ISecureCache _secureCache;

        readonly IPreferencesCache _preferencesCache;

        readonly IAuthenticationClient _authenticationClient;

        readonly IMapper _mapper;

        readonly IAppPlatform _appPlatform;

        readonly ICarListService _carListService;

        readonly IMyCarService _myCarService;

        readonly INotificationService _notificationService;

        readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;

        readonly IKilometerCheckService _kilometerCheckService;

        readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;

        readonly ICustomReportService _customReportService;

        readonly IProductsService _productsService;

        readonly IOrderService _orderService;

        readonly IImageCache _imageCache;

        readonly IApiExceptionHandlerService _apiExceptionHandlerService;

        readonly IVehicleSubscriptionService _vehicleSubscriptionService;

        readonly IParkingService _parkingService;

        readonly IProductBundlesService _productBundlesService;

        readonly IMarketValuationService _marketValuationService;

        readonly INewsFeedService _newsFeedService;

        readonly IDeviceTokenService _deviceTokenService;

        readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Every dependency is stored unchanged; the feature services (car lists, products, orders,
        /// notifications and the rest) are used only to start their fetches in InitializeAllData.
        /// </summary>
        public AuthenticationService(
            ICache cache,
            ISecureCache secureCache,
            IPreferencesCache preferencesCache,
            IAuthenticationClient authenticationClient,
            IMapper mapper,
            IAppPlatform appPlatform,
            ICarListService carListService,
            INotificationService notificationService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            IKilometerCheckService kilometerCheckService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            ICustomReportService customReportService,
            IProductsService productsService,
            IOrderService orderService,
            IImageCache imageCache,
            IApiExceptionHandlerService apiExceptionHandlerService,
            IVehicleSubscriptionService vehicleSubscriptionService,
            IParkingService parkingService,
            IProductBundlesService productBundlesService,
            IMarketValuationService marketValuationService,
            INewsFeedService newsFeedService,
            IDeviceTokenService deviceTokenService,
            IAnalyticsService analyticsService,
            IMyCarService myCarService
        )
        {
            _cache = cache;
            _secureCache = secureCache;
            _preferencesCache = preferencesCache;
            _authenticationClient = authenticationClient;
            _mapper = mapper;
            _appPlatform = appPlatform;
            _carListService = carListService;
            _notificationService = notificationService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _kilometerCheckService = kilometerCheckService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _customReportService = customReportService;
            _productsService = productsService;
            _orderService = orderService;
            _imageCache = imageCache;
            _apiExceptionHandlerService = apiExceptionHandlerService;
            _vehicleSubscriptionService = vehicleSubscriptionService;
            _parkingService = parkingService;
            _productBundlesService = productBundlesService;
            _marketValuationService = marketValuationService;
            _newsFeedService = newsFeedService;
            _deviceTokenService = deviceTokenService;
            _analyticsService = analyticsService;
            _myCarService = myCarService;
        }

        public bool IsOnboardingComplete()
        {
            return _preferencesCache.GetBool(Config.IsOnBoardingCompleteCacheKey);
        }

        public void SetOnboardingComplete()
        {
            _preferencesCache.Insert(Config.IsOnBoardingCompleteCacheKey, true);
        }

        public bool IsValidEmailAddress(string email)
        {
            if (string.IsNullOrEmpty(email)) return false;
            // The pattern from Config is compiled anew on each call, and IsMatch succeeds on a
            // match anywhere in the input unless the pattern itself is anchored.
            var regex = new System.Text.RegularExpressions.Regex(Config.EmailRegexPattern);
            return regex.IsMatch(email);
        }

        /// <summary>
        /// Returns a message key rather than a bool: an empty string means the password is
        /// acceptable, otherwise the key names the first rule broken. For example, null gives
        /// PleaseEnterPassword, and "abc12" (5 characters) gives
        /// PasswordMustHaveMinimum6Characters.
        /// </summary>
        public string IsValidPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) return "PleaseEnterPassword";
            if (password.Count() < 6) return "PasswordMustHaveMinimum6Characters";
            return string.Empty;
        }

        public bool PasswordsMatch(string password, string repeatPassword)
        {
            // string.Equals is ordinal and case-sensitive, and two null strings count as matching.
            return string.Equals(password, repeatPassword);
        }

        public async Task<bool> CreateAccount(string email, string password, string passwordConfirmation)
        {
            // Conditions is set to true on every request built here.
            var createAccount = new CreateAccountDto
            {
                Email = email,
                Password = password,
                PasswordConfirmation = passwordConfirmation,
                Conditions = true
            };

            var accountResponse = await _authenticationClient.CreateAccount(createAccount).ConfigureAwait(false);
            // Success is judged only by a non-empty Id in the response; the new account is neither
            // logged in nor cached by this method.
            if (null == accountResponse || string.IsNullOrEmpty(accountResponse.Id)) return false;

            return true;
        }

        public async Task<bool> Login(string email, string password)
        {
            var account = new AccountDto
            {
                UserName = email,
                Password = password,
            };

            var loginTokenDto = await _authenticationClient.Login(account).ConfigureAwait(false);
            if (null == loginTokenDto || string.IsNullOrEmpty(loginTokenDto.Token)) return false;

            // The cache is emptied only after a valid token arrives, so a failed login leaves the
            // previously cached data in place.
            _cache.RemoveAll();

            await _secureCache.Insert(Config.TorrariaUserTokenCacheKey, loginTokenDto.Token).ConfigureAwait(false);
            // The silent refresh reloads every service under the new token without offline alerts;
            // its result is ignored, so Login still returns true if the refresh fails.
            await RefreshAllData(true).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> RefreshAllData(bool failSilently = false)
        {
            // When offline, a silent caller simply gets false, while any other caller gets
            // whatever AlertIfOffline resolves to.
            if (!_apiExceptionHandlerService.IsConnectedOnline())
            {
                if (failSilently) return false;

                return await _apiExceptionHandlerService.AlertIfOffline().ConfigureAwait(false);
            }

            try
            {
                _cache.RemoveAll();

                // Both tasks return bool, so WhenAll yields a two-element array; for example
                // [true, false] makes the refresh report false.
                var tasksPassed = await Task.WhenAll(
                    RemoveNonCacheData(),
                    InitializeAllData(failSilently)).ConfigureAwait(false);

                if (tasksPassed.Any(passed => passed == false)) return false;

                return true;
            }
            catch (Exception)
            {
                // Any exception from clearing the cache or from either task is swallowed here and
                // reported as false.
                return false;
            }
        }

        public async Task<bool> RemoveNonCacheData()
        {
            await _imageCache.ClearAllImageCaching().ConfigureAwait(false);

            return true;
        }

        public async Task<bool> InitializeAllData(bool failSilently = false)
        {
            try
            {
                // All fetches are started before WhenAll is awaited, so they run concurrently and
                // their results are discarded. Awaiting WhenAll rethrows an exception only after
                // every task has finished, and the catch turns it into false. GetUserAccount is
                // not forced here; when it is called from RefreshAllData, the cache has just been
                // emptied, so it fetches anyway.
                await Task.WhenAll(
                    GetUserAccount(failSilently: failSilently),
                    _productsService.GetProducts(failSilently: failSilently),
                    _torrariaTierSubscriptionService.GetTorrariaTierSubscription(failSilently: failSilently),
                    _orderService.GetOrderHistory(failSilently: failSilently),
                    _carListService.GetHistoryCarList(failSilently: failSilently),
                    _carListService.GetCustomCarLists(failSilently: failSilently),
                    _carListService.GetPremiumCarList(failSilently: failSilently),
                    _myCarService.GetMyCarList(failSilently: failSilently),
                    _notificationService.GetNotifications(failSilently: failSilently),
                    _totalCostOfOwnershipService.GetTotalCostOfOwnerships(failSilently: failSilently),
                    _kilometerCheckService.GetKilometerChecks(failSilently: failSilently),
                    _customReportService.GetCustomReports(failSilently: failSilently),
                    _vehicleSubscriptionService.GetVehicleSubscriptions(failSilently: failSilently),
                    _parkingService.GetParkingData(failSilently),
                    _productBundlesService.GetProductBundles(failSilently: failSilently),
                    _marketValuationService.GetMarketValuations(failSilently: failSilently),
                    _newsFeedService.GetNewsArticles(failSilently: failSilently),
                    _analyticsService.SetUserId()
                ).ConfigureAwait(false);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> UpdateEmail(string OldEmail, string NewEmail, string Password)
        {
            var updateEmail = new UpdateEmailDto
            {
                OldEmail = OldEmail,
                NewEmail = NewEmail,
                Password = Password
            };

            var accountResponse = await _authenticationClient.UpdateEmail(updateEmail).ConfigureAwait(false);
            if (null == accountResponse || string.IsNullOrEmpty(accountResponse.Id)) return false;

            // Forces a fresh account fetch so later GetUserAccount calls see the new email; the
            // result of that fetch is not checked.
            await GetUserAccount(true).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> UpdatePassword(string currentPassword, string newPassword, string confirmNewPassword)
        {
            var updatePassword = new UpdatePasswordDto
            {
                PasswordCurrent = currentPassword,
                NewPassword = newPassword,
                NewPasswordConfirmation = confirmNewPassword
            };

            var accountResponse = await _authenticationClient.UpdatePassword(updatePassword).ConfigureAwait(false);
            if (null == accountResponse || string.IsNullOrEmpty(accountResponse.Id)) return false;

            // Same forced account reload as in UpdateEmail, so the cached account reflects the
            // change.
            await GetUserAccount(true).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> DeleteAccount(string password)
        {
            if (string.IsNullOrEmpty(password)) return false;

            // The account may come from the cache; its Email becomes the user name for the delete
            // request.
            var userAccount = await GetUserAccount().ConfigureAwait(false);
            if (null == userAccount || string.IsNullOrEmpty(userAccount.Email))
            {
                // With no known account email nothing can be deleted on the server, so the user
                // stays logged in and the result is false.
                return false;
            }

            var account = new AccountDto
            {
                UserName = userAccount.Email,
                Password = password
            };

            var deleted = await _authenticationClient.DeleteAccount(account).ConfigureAwait(false);
            if (deleted)
            {
                // On a confirmed deletion the result is LogOut's, which is always true.
                return await LogOut().ConfigureAwait(false);
            }

            return false;
        }

        /// <summary>
        /// The platform token is removed and the device token is re-fetched with its flag set to
        /// true before the stored user token is removed. The final silent refresh therefore runs
        /// after UserIsLoggedIn already reports false.
        /// </summary>
        public async Task<bool> LogOut()
        {
            _appPlatform.RemoveValtadorUserToken();
            await _deviceTokenService.GetOrFetchDeviceToken(true).ConfigureAwait(false);
            _secureCache.Remove(Config.TorrariaUserTokenCacheKey);
            await RefreshAllData(true).ConfigureAwait(false);

            return true;
        }

        public async Task<bool> UserIsLoggedIn()
        {
            var userToken = await _secureCache.Get(Config.TorrariaUserTokenCacheKey).ConfigureAwait(false);
            // Being logged in means only that a non-empty token is stored in the secure cache; the
            // token is not checked with the server.
            return !string.IsNullOrEmpty(userToken);
        }

        /// <summary>
        /// The general cache is cleared when the stored version differs from the platform's, and
        /// the preferences cache is left alone. On a first run nothing is stored, so the current
        /// version is recorded without clearing. Otherwise, if version A is stored and the platform
        /// reports B, the cache is emptied and B is stored. The check is plain string inequality,
        /// so a downgrade also clears the cache.
        /// </summary>
        public void ClearNonUserSettingsCacheIfAppVersionOlder()
        {
            var currentAppVersion = _appPlatform.Version;
            var lastTorrariaAppVersion = _preferencesCache.Get(Config.AppVersionCacheKey);

            if (string.IsNullOrEmpty(lastTorrariaAppVersion))
            {
                UpdateLastAppVersion(currentAppVersion);
                return;
            }

            if (currentAppVersion != lastTorrariaAppVersion)
            {
                _cache.RemoveAll();
                UpdateLastAppVersion(currentAppVersion);
            }
        }

        /// <summary>
        /// Runs only for a logged-in user, and replaces the stored user token with the platform's
        /// ValtadorUserToken whenever that token is non-empty.
        /// </summary>
        public async Task CacheValtadorUserToken()
        {
            var isUserLoggedIn = await UserIsLoggedIn().ConfigureAwait(false);
            if (!isUserLoggedIn) return;

            var valtadorUserToken = _appPlatform.ValtadorUserToken;
            if (!string.IsNullOrEmpty(valtadorUserToken))
            {
                await _secureCache.Insert(Config.TorrariaUserTokenCacheKey, valtadorUserToken).ConfigureAwait(false);
            }
        }

        public async Task<AccountResponse> GetUserAccount(bool refresh = false, bool failSilently = false)
        {
            // With refresh true, forceFetch bypasses the cached account; failSilently only chooses
            // the request priority in the client.
            var getOrFetch = await _cache.GetOrFetch(
                Config.TorrariaUserAccountCacheKey,
                () => _authenticationClient.GetAccount(failSilently),
                forceFetch: refresh).ConfigureAwait(false);

            if (getOrFetch.Result == null) return null;

            // The cached DTO is mapped to the domain AccountResponse on every call, and a null
            // cached result yields null instead.
            return _mapper.Map<AccountResponse>(getOrFetch.Result);
        }

        public async Task<string> GetTorrariaUserToken()
        {
            return await _secureCache.Get(Config.TorrariaUserTokenCacheKey).ConfigureAwait(false);
        }

        public Task<bool> SynchronizeAccountData()
        {
            return _authenticationClient.SynchronizeAccountData();
        }

        /// <summary>
        /// Contacts the server at most about once a month. If the last success is 10 days old, the
        /// method returns without a call; if it is 40 days old, the call is made. Only a successful
        /// call records a new timestamp, so a failure means the call is tried again next time.
        /// </summary>
        public async Task AccountAlive()
        {
            var accountAlive = _preferencesCache.GetDateTime(Config.AccountAliveCacheKey);
            if (accountAlive > DateTime.UtcNow.AddMonths(-1)) return;
            var response = await _authenticationClient.AccountAlive().ConfigureAwait(false);
            if (response == false) return;

            _preferencesCache.Insert(Config.AccountAliveCacheKey, DateTime.UtcNow);
        }

        /// <summary>
        /// Unlike LogOut, this also wipes the preferences cache (onboarding flag, app version,
        /// AccountAlive timestamp) and leaves the platform's ValtadorUserToken untouched.
        /// </summary>
        public async Task DevDeleteAllData()
        {
            // reset device token
            await _deviceTokenService.GetOrFetchDeviceToken(true).ConfigureAwait(false);

            // delete torraria user token from cache
            _secureCache.Remove(Config.TorrariaUserTokenCacheKey);

            // clear all cached data
            _preferencesCache.RemoveAll();
            _cache.RemoveAll(false, true);

            // This refresh is not silent, so being offline raises the alert.
            await RefreshAllData().ConfigureAwait(false);
        }

        void UpdateLastAppVersion(string currentAppVersion)
        {
            // The version is written with isPersistent set to true.
            _preferencesCache.Insert(Config.AppVersionCacheKey, currentAppVersion, isPersistent: true);
        }
    }
}
