/*
 * Builds and shows the account tab's list of sections, each injected and holding its own content,
 * and keeps that list in step with account and app state. The constructor subscribes to payment
 * and cache messages and assembles the backing list: Torraria Plus and custom reports are dropped
 * when the tier service says so, and an app review section is appended when a review should be
 * requested. Initialize runs once, waits for every section to initialize, and only then publishes
 * the list through MyTorrariaSections. Lifecycle events and messages are forwarded to whichever
 * sections are visible. The app review section is added or removed as review preferences change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using MvvmCross.Commands;
using Torraria.Core.Extensions;
using Torraria.Core.Services.Contracts;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Core.ViewModels
{
    public class MyTorrariaViewModel : TabbedViewModel
    {
        /// <summary>
        /// Re-read by the view when the cache message for the current language arrives.
        /// </summary>
        public override string Title => AppResources.MyTorraria;
        private readonly IMyTorrariaPremiumSection _myTorrariaPremiumSection;
        private readonly IMyTorrariaTcoSection _myTorrariaTcoSection;
        private readonly IMyTorrariaFavouritesSection _myTorrariaFavouritesSection;
        private readonly IMyTorrariaPurchasesSection _myTorrariaPurchasesSection;
        private readonly IMyTorrariaPersonalDetailsSection _myTorrariaPersonalDetailsSection;
        private readonly IMyTorrariaSettingsSection _myTorrariaSettingsSection;
        private readonly IMyTorrariaKmCheckSection _myTorrariaKmCheckSection;
        private readonly IMyTorrariaCustomReportsSection _myTorrariaCustomReportsSection;
        private readonly IMyTorrariaTorrariaPlusSection _myTorrariaTorrariaPlusSection;
        private readonly IMyTorrariaParkingHistorySection _myTorrariaParkingHistorySection;
        private readonly IMyTorrariaMarketValuationsSection _myTorrariaMarketValuationsSection;
        private readonly IMyTorrariaCreditsSection _myTorrariaCreditsSection;
        private readonly IConnectivityService _connectivityService;
        private readonly IAppReviewService _appReviewService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IAppPlatform _appPlatform;
        private readonly IUserDialogService _userDialogService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IUserDataService _userDataService;
        /// <summary>
        /// Set before the first await in Initialize, so a second call made while the first is still
        /// running returns at once.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Backing list built by SetMyTorrariaSections. Initialize publishes this same reference as
        /// the visible list.
        /// </summary>
        private List<IMyTorrariaSection> _myTorrariaSections;

        /// <summary>
        /// Null until Initialize finishes. Adding to it also changes _myTorrariaSections while both
        /// hold the same list, but RemoveNonMyTorrariaSections replaces it with a new list.
        /// </summary>
        private IList<IMyTorrariaSection> _visibleMyTorrariaSections;

        public IList<IMyTorrariaSection> MyTorrariaSections
        {
            get => _visibleMyTorrariaSections;
            set
            {
                // List<T> does not override Equals, so this compares references. Adding to the
                // current list never raises a change here, which is why SetAppReviewSection raises
                // it itself.
                if (Equals(MyTorrariaSections, value))
                    return;
                _visibleMyTorrariaSections = value;
                RaisePropertyChanged(() => MyTorrariaSections);
            }
        }

        public MyTorrariaViewModel(IMvxLogProvider mvxLogProvider,
                                 IMvxNavigationService mvxNavigationService,
                                 IMyTorrariaPremiumSection myTorrariaPremiumSection,
                                 IMyTorrariaTcoSection myTorrariaTcoSection,
                                 IMyTorrariaFavouritesSection myTorrariaFavouritesSection,
                                 IMyTorrariaPurchasesSection myTorrariaPurchasesSection,
                                 IMyTorrariaPersonalDetailsSection myTorrariaPersonalDetailsSection,
                                 IMyTorrariaSettingsSection myTorrariaSettingsSection,
                                 IMyTorrariaKmCheckSection myTorrariaKmCheckSection,
                                 IMyTorrariaCustomReportsSection myTorrariaCustomReportsSection,
                                 IMyTorrariaTorrariaPlusSection myTorrariaTorrariaPlusSection,
                                 IMyTorrariaParkingHistorySection myTorrariaParkingHistorySection,
                                 IMyTorrariaMarketValuationsSection myTorrariaMarketValuationsSection,
                                 IMyTorrariaCreditsSection myTorrariaCreditsSection,
                                 IConnectivityService connectivityService,
                                 IAppReviewService appReviewService,
                                 IAnalyticsService analyticsService,
                                 IMvxMessenger mvxMessenger,
                                 ITorrariaAccountService torrariaAccountService,
                                 ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
                                 IAppPlatform appPlatform,
                                 IUserDialogService userDialogService,
                                 IPreferencesCache preferencesCache,
                                 IUserDataService userDataService)
            : base(mvxLogProvider, mvxNavigationService, analyticsService)
        {
            _myTorrariaPremiumSection = myTorrariaPremiumSection;
            _myTorrariaTcoSection = myTorrariaTcoSection;
            _myTorrariaFavouritesSection = myTorrariaFavouritesSection;
            _myTorrariaPurchasesSection = myTorrariaPurchasesSection;
            _myTorrariaPersonalDetailsSection = myTorrariaPersonalDetailsSection;
            _myTorrariaSettingsSection = myTorrariaSettingsSection;
            _myTorrariaKmCheckSection = myTorrariaKmCheckSection;
            _myTorrariaCustomReportsSection = myTorrariaCustomReportsSection;
            _myTorrariaTorrariaPlusSection = myTorrariaTorrariaPlusSection;
            _myTorrariaParkingHistorySection = myTorrariaParkingHistorySection;
            _myTorrariaMarketValuationsSection = myTorrariaMarketValuationsSection;
            _myTorrariaCreditsSection = myTorrariaCreditsSection;
            _connectivityService = connectivityService;
            _appReviewService = appReviewService;
            _analyticsService = analyticsService;
            _mvxMessenger = mvxMessenger;
            _torrariaAccountService = torrariaAccountService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _appPlatform = appPlatform;
            _userDialogService = userDialogService;
            _preferencesCache = preferencesCache;
            _userDataService = userDataService;

            // MvvmCross drops a subscription once its token is collected, so both tokens must stay
            // referenced for these handlers to keep firing.
            AddSubscriptionToken(_mvxMessenger.Subscribe<PaymentUpdateMessage>(OnPaymentUpdateMessage));

            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));

            // Runs in the constructor so that _myTorrariaSections is never null by the time
            // Initialize enumerates it.
            SetMyTorrariaSections();
        }

        private void SetMyTorrariaSections()
        {
            // The order of this list is the display order. Removals below keep the relative order
            // of the rest, and the review section always goes last.
            var baseSections = new List<IMyTorrariaSection>
            {
                _myTorrariaFavouritesSection,
                _myTorrariaCreditsSection,
                _myTorrariaPremiumSection,
                _myTorrariaKmCheckSection,
                _myTorrariaMarketValuationsSection,
                _myTorrariaTcoSection,
                _myTorrariaTorrariaPlusSection,
                _myTorrariaCustomReportsSection,
                _myTorrariaParkingHistorySection,
                _myTorrariaPurchasesSection,
                _myTorrariaPersonalDetailsSection,
                _myTorrariaSettingsSection
            };

            if (_torrariaTierSubscriptionService.ShouldDisableTorrariaPlusFeatures())
            {
                baseSections.Remove(_myTorrariaTorrariaPlusSection);
                baseSections.Remove(_myTorrariaCustomReportsSection);
            }

            if (_appReviewService.ShouldAskForAppReview())
            {
                baseSections.Add(GetAppReviewSection());
            }

            // Only the backing list is replaced. MyTorrariaSections is assigned from it in
            // Initialize.
            _myTorrariaSections = baseSections;
        }

        /// <summary>
        /// Invoked by a star tap. The long argument becomes the rating, e.g. 4 gives Rating = 4.
        /// </summary>
        private async Task AppReviewSelected(long arg)
        {
            var result = await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter, RatingViewModelResult>(new RatingViewModelParameter(new Domain.Models.Account.UserRatingFeedback { Rating = (int)arg }));
            // A null result and a false flag both leave the sections as they are. Only a changed
            // preference makes the review section be checked again.
            if (result?.UserPreferenceChanged == true)
            {
                SetAppReviewSection();
            }
        }

        public override async Task Initialize()
        {
            if (!_initialized)
            {
                _initialized = true;
                // Sections initialize concurrently. If any of them throws, the exception surfaces
                // here, MyTorrariaSections stays unset, and _initialized stays true, so later
                // calls do not retry.
                await Task.WhenAll(_myTorrariaSections.Select(x => x.Initialize()));
                MyTorrariaSections = _myTorrariaSections;
            }
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // When the connectivity check returns true, nothing is refreshed.
            if (await _connectivityService.AlertIfNoInternet())
                return;

            // The refreshCache argument is not passed on; false is always given.
            await _userDataService.RefreshAllUserData(false);
        }

        private void SetAppReviewSection()
        {
            // Every section from the main list is a MyTorrariaSection, so anything else present is
            // taken to be the app review section; this test depends on the review section never
            // deriving from MyTorrariaSection.
            var hasAppReviewSection = MyTorrariaSections?.Any(mfs => !(mfs is MyTorrariaSection)) == true;

            // Of the four combinations, only these two change anything. Present while a review is
            // still wanted, or absent while it is not, leaves the list untouched.
            var shouldRemoveAppReviewSection = hasAppReviewSection && !_appReviewService.ShouldAskForAppReview();
            var shouldShowAppReviewSection = !hasAppReviewSection && _appReviewService.ShouldAskForAppReview();

            if (shouldRemoveAppReviewSection)
            {
                RemoveNonMyTorrariaSections();
            }
            else if (shouldShowAppReviewSection)
            {
                MyTorrariaSections?.Add(GetAppReviewSection());
                RaisePropertyChanged(() => MyTorrariaSections);
            }
        }

        private IMyTorrariaSection GetAppReviewSection()
        {
            var carReportSectionAppReviewCell = new CarReportSectionAppReviewCell();
            // The star value reaches AppReviewSelected, which can call back into
            // SetAppReviewSection after the rating screen closes.
            carReportSectionAppReviewCell.StarSelectedCommand = new MvxAsyncCommand<long>(AppReviewSelected);

            var carReportAppReviewSection = new CarReportAppReviewSection(carReportSectionAppReviewCell)
            {
                AnalyticsService = _analyticsService
            };
            // Dismissing postpones the request and then removes every section that is not a
            // MyTorrariaSection, which is the review section.
            carReportAppReviewSection.DismissCommand = new MvxAsyncCommand(async () => {
                _appReviewService.AskForReviewLater();

                RemoveNonMyTorrariaSections();
            });

            return carReportAppReviewSection;
        }

        private void RemoveNonMyTorrariaSections()
        {
            // Builds a new list rather than removing in place, so the setter sees a different
            // reference and raises the change.
            var myTorrariaSections = MyTorrariaSections
            .Where(mfs => mfs is MyTorrariaSection)
            .ToList();
        
            MyTorrariaSections = myTorrariaSections;
        }

        public override void ViewAppeared()
        {
            // Forwards over a copy, so a section list replaced during the loop does not affect it.
            // Sections are notified before the base class.
            MyTorrariaSections?.ToList().ForEach(s => s.ViewAppeared());
            base.ViewAppeared();
        }

        public override void ViewDisappeared()
        {
            MyTorrariaSections?.ToList().ForEach(s => s.ViewDisappeared());
            base.ViewDisappeared();
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Runs without being awaited, so the branches below run at once on the calling thread
            // and may overlap this forwarding.
            Task.Run(async () =>
            {
                // Returns without forwarding when there are no visible sections, e.g. before
                // Initialize has published them.
                if (MyTorrariaSections.IsNullOrEmpty())
                    return;

                try
                {
                    // Every section receives every key and decides for itself whether the key
                    // concerns it.
                    await Task.WhenAll(MyTorrariaSections.Select(mf => mf.OnCacheKeyUpdated(cacheUpdateMessage.CacheKey)));
                }
                catch (System.InvalidOperationException)
                {
                    // We aren't concerned with these errors right now
                }
            });
            if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                Task.Run(async () => await RaisePropertyChanged(() => Title));
            }
            else if (cacheUpdateMessage.CacheKey == Config.DateToAskForAppReviewCacheKey
                || cacheUpdateMessage.CacheKey == Config.NeverAskForAppReviewCacheKey
                || cacheUpdateMessage.CacheKey == Config.PositiveExperienceCountCacheKey)
            {
                // Any change to the review date, the never-ask flag or the positive-experience
                // count re-evaluates whether the review section belongs in the list.
                SetAppReviewSection();
            }
            else if (cacheUpdateMessage.CacheKey == Config.TorrariaPlusPromotionCacheKey)
            {
                // Rebuilds the backing list from the current tier state, including a fresh review
                // section when one is due.
                SetMyTorrariaSections();
            }
        }

        private void OnPaymentUpdateMessage(PaymentUpdateMessage paymentUpdateMessage)
        {
            // Each visible section gets the message. A copy is iterated, as in ViewAppeared.
            MyTorrariaSections?.ToList().ForEach(s => s.OnPaymentUpdateMessage(paymentUpdateMessage));
        }

        public override async Task OnTabSelected()
        {
            // Runs on every tab selection. The preference flag written below limits the alert to
            // one showing per major.minor version.
            await DisplayNewFeaturesDialog();
        }

        private async Task DisplayNewFeaturesDialog()
        {
            // System.Version throws if the platform version string does not parse.
            var currentAppVersion = new System.Version(_appPlatform.Version);

            // Versions above 8.5 skip the notice entirely; only major.minor is compared, so any
            // 8.5.x release passes this check.
            if (new System.Version(currentAppVersion.Major, currentAppVersion.Minor) > new System.Version(8, 5))
            {
                if (Config.Environment != Config.ProdEnvironment)
                {
                    // Shown outside production only; users in production see nothing once the
                    // version passes 8.5.
                    await _userDialogService.AlertAsync("DisplayNewFeaturesDialog should be removed or updated for this version.");
                }
                return;
            }

            // The key carries only major.minor, e.g. 8.5.3 gives "8.5", so every 8.5.x build
            // shares one flag.
            var cacheKey = string.Format(Config.MyTorrariaNewFeaturesAlertSeenCacheKey, $"{currentAppVersion.Major}.{currentAppVersion.Minor}");
            var hasSeenNewfeaturesDialog = _preferencesCache.GetBool(cacheKey);
            if (hasSeenNewfeaturesDialog)
                return;

            // The flag is written before the alert is awaited, so the alert is not shown again
            // even if this one never finishes.
            _preferencesCache.Insert(cacheKey, true);

            await _userDialogService.AlertAsync(AppResources.MyTorrariaNewFeatureMessage, AppResources.NewFeatures);
        }
    }
}
