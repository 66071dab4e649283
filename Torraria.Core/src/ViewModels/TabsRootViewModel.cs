/*
 * Root of the tabbed screen. It receives the five tab view models through its constructor, exposes
 * them to the view, and offers commands to navigate to all of them or initialize all of them, each
 * set run concurrently with Task.WhenAll. It listens for cache update messages, and the
 * subscription token is registered so the base class disposes it when the view is destroyed. A
 * language change re-raises Language, while a change to the notification or news-article count
 * recomputes the combined counter and the app icon badge on the main thread.
 */
using Torraria.Core.Features.Automarkt.ViewModels;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;
using Torraria.Settings;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Plugin.Badge;
using System;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels
{
    public class TabsRootViewModel : NavigationViewModel
    {
        private readonly IPreferencesCache _preferencesCache;
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadDispatcher;
        private readonly IUserDialogService _userDialogService;

        public TabsRootViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            IPreferencesCache preferencesCache,
            IMvxMainThreadAsyncDispatcher mvxMainThreadDispatcher,
            IMvxMessenger mvxMessenger,
            IUserDialogService userDialogService,
            CarSearchViewModel carSearchViewModel,
            MyTorrariaViewModel myTorrariaViewModel,
            AlertsViewModel alertsViewModel,
            MyCarViewModel myCarViewModel,
            AutomarktViewModel automarktViewModel) : base(mvxLogProvider, mvxNavigationService)
        {
            _preferencesCache = preferencesCache;
            _mvxMainThreadDispatcher = mvxMainThreadDispatcher;
            _userDialogService = userDialogService;

            CarSearchViewModel = carSearchViewModel;
            MyTorrariaViewModel = myTorrariaViewModel;
            AlertsViewModel = alertsViewModel;
            MyCarViewModel = myCarViewModel;
            AutomarktViewModel = automarktViewModel;

            // The base class only stores this flag and raises a change for it; what closing then
            // does is left to whatever reads it.
            FinishActivityOnClose = true;

            ShowInitialViewModelsCommand = new MvxAsyncCommand(ShowInitialViewModels);
            InitializeViewModelsCommand = new MvxAsyncCommand(InitializeViewModels);

            AddSubscriptionToken(mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        public override Task Initialize()
        {
            // Clears any loading indicator still shown when this screen initializes.
            _userDialogService.HideLoading();
            return base.Initialize();
        }

        public override void ViewAppeared()
        {
            // Re-raises the count when the view appears so bindings re-read the current value; the
            // raise runs on a background task and is not awaited.
            Task.Run(async () => await RaisePropertyChanged(() => NewNotificationsCount));
        }

        public string Language { get; }

        private string _newNotificationsCount;

        public string NewNotificationsCount
        {
            get => _newNotificationsCount;
            set
            {
                if (string.Equals(_newNotificationsCount, value, StringComparison.Ordinal)) return;
                _newNotificationsCount = value;

                RaisePropertyChanged(() => NewNotificationsCount);
            }
        }

        public IMvxAsyncCommand ShowInitialViewModelsCommand { get; }
        public MvxAsyncCommand InitializeViewModelsCommand { get; }
        public CarSearchViewModel CarSearchViewModel { get; }
        public MyTorrariaViewModel MyTorrariaViewModel { get; }
        public AlertsViewModel AlertsViewModel { get; }
        public MyCarViewModel MyCarViewModel { get; }
        public AutomarktViewModel AutomarktViewModel { get; }

        private async Task ShowInitialViewModels()
        {
            await Task.WhenAll(
                NavigationService.Navigate(CarSearchViewModel),
                NavigationService.Navigate(MyTorrariaViewModel),
                NavigationService.Navigate(MyCarViewModel),
                NavigationService.Navigate(AutomarktViewModel),
                NavigationService.Navigate(AlertsViewModel)
            );
        }

        private async Task InitializeViewModels()
        {
            await Task.WhenAll(
                CarSearchViewModel.Initialize(),
                MyTorrariaViewModel.Initialize(),
                MyCarViewModel.Initialize(),
                AlertsViewModel.Initialize(),
                AutomarktViewModel.Initialize()
            );
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Only these three cache keys are handled; messages for any other key are ignored.
            if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                Task.Run(async () => await RaisePropertyChanged(() => Language));
            }
            else if (cacheUpdateMessage.CacheKey == Config.NewNotificationsCountCacheKey || cacheUpdateMessage.CacheKey == Config.NewNewsArticlesCountCacheKey)
            {
                // Runs the recount through the main-thread dispatcher, because it updates a bound
                // property and the app icon badge.
                _mvxMainThreadDispatcher.ExecuteOnMainThreadAsync(UpdateNotificationsCounter);
            }
        }

        private void UpdateNotificationsCounter()
        {
            // Both counts are read fresh from the preferences cache, so whichever key triggered
            // the message, the total reflects both.
            var notificationCount = _preferencesCache.GetInt(Config.NewNotificationsCountCacheKey);
            var newsArticlesCount = _preferencesCache.GetInt(Config.NewNewsArticlesCountCacheKey);

            var sum = notificationCount + newsArticlesCount;

            // For example, 3 notifications and 2 articles give a sum of 5, so the label becomes
            // "5" and the badge is set to 5. A sum of 0 gives a null label and clears the badge. A
            // negative sum would show as text but still clear the badge.
            NewNotificationsCount = sum == 0 ? null : sum.ToString();
            if (sum > 0)
            {
                CrossBadge.Current.SetBadge(sum);
            }
            else
            {
                CrossBadge.Current.ClearBadge();
            }
        }
    }
}
