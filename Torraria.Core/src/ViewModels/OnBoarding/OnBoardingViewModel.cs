/*
 * Screen that hosts the onboarding pager and ends onboarding. It gets the page container by
 * injection and initializes all of its pages in parallel. It offers two commands: one navigates to
 * each page view model at once, and the other stores that onboarding is complete, opens the tab
 * root and then handles a cached notification.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Settings;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class OnBoardingViewModel : NavigationViewModel
    {
        private readonly IPreferencesCache _preferencesCache;
        private readonly INotificationHandlerService _notificationHandlerService;
        public OnBoardingPageViewModel OnBoardingPageViewModel { get; }

        public OnBoardingViewModel(OnBoardingPageViewModel onBoardingPageViewModel, IPreferencesCache preferencesCache,
            IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            INotificationHandlerService notificationHandlerService) : base(mvxLogProvider, mvxNavigationService)
        {
            OnBoardingPageViewModel = onBoardingPageViewModel;
            _preferencesCache = preferencesCache;
            _notificationHandlerService = notificationHandlerService;

            CloseOnBoardingCommand = new MvxAsyncCommand(CloseOnBoarding);
            ShowInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels);
        }

        /// <summary>
        /// The pager shows the page view models this one holds, so their Initialize runs here.
        /// </summary>
        public override Task Initialize()
        {
            var pages = OnBoardingPageViewModel;
            // Task.WhenAll starts the five Initialize calls together and completes when all of
            // them have. If any one fails, the returned task faults.
            return Task.WhenAll(pages.CarReportOnBoardingViewModel.Initialize(), pages.PremiumOnBoardingViewModel.Initialize(),
                pages.MyTorrariaOnBoardingViewModel.Initialize(), pages.NotificationsOnBoardingViewModel.Initialize(),
                pages.ParkingOnBoardingViewModel.Initialize());
        }

        public IMvxAsyncCommand CloseOnBoardingCommand { get; }

        private async Task CloseOnBoarding()
        {
            // The completion flag is stored before navigating, and the cached notification is
            // handled only after the tab root navigation task has completed.
            _preferencesCache.Insert(Config.IsOnBoardingCompleteCacheKey, true);
            await NavigationService.Navigate<TabsRootViewModel>();
            _notificationHandlerService.HandleCachedNotification();
        }

        public IMvxAsyncCommand ShowInitialViewModelsCommand { get; }

        private async Task ShowInitialViewModels()
        {
            // All five navigations start at once, and the command completes when every one has
            // finished. Page positions come from SetCurrentIndex by type, not from the order
            // written here.
            await Task.WhenAll(
                NavigationService.Navigate<CarReportOnBoardingViewModel>(),
                NavigationService.Navigate<PremiumOnBoardingViewModel>(),
                NavigationService.Navigate<MyTorrariaOnBoardingViewModel>(),
                NavigationService.Navigate<ParkingOnBoardingViewModel>(),
                NavigationService.Navigate<NotificationsOnBoardingViewModel>());
        }
    }
}
