/*
 * Drives app start-up: when the view appears, a thread-pool task refreshes remote configuration,
 * sets the current language and loads user data behind a loading indicator. A failed remote fetch
 * is ignored, and any other failure ends these steps early, but the finally block still hides the
 * indicator and navigates, so the user leaves this screen either way. The destination comes from a
 * cached onboarding-complete flag: the tabs when it reads true, onboarding otherwise. Navigation
 * goes through the main-thread dispatcher because the start-up work runs off the UI thread.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Base;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Torraria.Settings;

namespace Torraria.Core.ViewModels
{
    /// <summary>
    /// Start screen that loads remote configuration, language and user data, then opens onboarding
    /// or the main tabs.
    /// </summary>
    public class InitializeAppViewModel : NavigationViewModel
    {
        /// <summary>
        /// Injected once through the constructor and used only by InitializeApp.
        /// </summary>
        private readonly IUserDialogService _userDialogService;
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;
        private readonly ILocalizationService _localizationService;
        private readonly INotificationHandlerService _notificationHandlerService;
        private readonly IRemoteConfigurationService _remoteConfigurationService;
        private readonly IUserDataService _userDataService;
        private readonly IPreferencesCache _preferencesCache;

        public InitializeAppViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher,
            ILocalizationService localizationService,
            INotificationHandlerService notificationHandlerService,
            IRemoteConfigurationService remoteConfigurationService,
            IUserDataService userDataService,
            IPreferencesCache preferencesCache) : base(mvxLogProvider, mvxNavigationService)
        {
            _userDialogService = userDialogService;
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
            _localizationService = localizationService;
            _notificationHandlerService = notificationHandlerService;
            _remoteConfigurationService = remoteConfigurationService;
            _userDataService = userDataService;
            _preferencesCache = preferencesCache;
        }

        /// <summary>
        /// Returns at once without awaiting the start-up task, so the view stays responsive while
        /// configuration and user data load.
        /// </summary>
        public override void ViewAppeared()
        {
#pragma warning disable 4014
            // Runs off the UI thread; navigation is later marshalled back via the main thread
            // dispatcher.
            Task.Run(async () => await InitializeApp());
        }

        private async Task InitializeApp()
        {
            // The return in the catch below does not skip the finally block, so a failure in
            // language setup or user data loading still ends in navigation.
            try
            {
                // Remote configuration is activated before the language is set and user data
                // loads.
                try
                {
                    await _remoteConfigurationService.FetchAndActivateAsync();
                }
                catch (Exception)
                {
                    // Continue with the previously activated or default configuration values.
                }
                _localizationService.SetCurrentLanguage();
                _userDialogService.ShowLoading(AppResources.Loading);
                _userDataService.InitializeUserData(true);
            }
            catch (Exception)
            {
                //Do nothing
                return;
            }
            finally
            {
                // Runs even when ShowLoading was never reached, for example when
                // SetCurrentLanguage throws before it.
                _userDialogService.HideLoading();
                // The flag is read when navigation happens, after user data has loaded; when it
                // reads false, as on a first launch, onboarding opens.
                await _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                {
                    // Cached notifications are handled only after the tabs are shown, never during
                    // onboarding.
                    if (_preferencesCache.GetBool(Config.IsOnBoardingCompleteCacheKey))
                    {
                        await NavigationService.Navigate<TabsRootViewModel>();
                        _notificationHandlerService.HandleCachedNotification();
                    }
                    else
                    {
                        await NavigationService.Navigate<OnBoardingViewModel>();
                    }
                });
            }
        }
    }
}
