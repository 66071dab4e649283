/*
 * Builds the settings section: a fixed header and cells showing the preferred report type, the app
 * language and the app version, followed by refresh-data and feedback buttons and a privacy and
 * terms cell built from the Torraria plus promotion. Outside the production environment an extra
 * developer button deletes all cached data. The whole build runs inside one try block, so a
 * failure is reported to analytics and the cells added before it are still returned. The two
 * button cells are kept in fields so their commands can switch the busy state on the very cell
 * that was shown. A language update rebuilds header and cells, while a report-type update rebuilds
 * only the cells.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Core.ViewModels.ReportConfiguration;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Account;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSettingsSection :
        MyTorrariaSection,
        IMyTorrariaSettingsSection
    {
        private readonly IPreferencesCache _preferencesCache;
        private readonly IAppPlatform _appPlatform;
        private readonly ICarService _carService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IAzureNotificationHubService _azureNotificationHubService;
        private readonly IUserDataService _userDataService;

        /// <summary>
        /// Reassigned on each GetSectionCells call, so RefreshAllData always toggles the busy state
        /// of the latest button.
        /// </summary>
        private SecondaryButtonCell _refreshAllDataButton;

        /// <summary>
        /// Only assigned outside production; it stays null in production, where its button is never
        /// built.
        /// </summary>
        private SecondaryButtonCell _deleteAllData;
        protected override string SectionTrackingName => "settings";

        public MyTorrariaSettingsSection(IMvxNavigationService mvxNavigationService,
                                       ITorrariaAccountService torrariaAccountService,
                                       IPreferencesCache preferencesCache,
                                       IUserDialogService userDialogService,
                                       IConnectivityService connectivityService,
                                       IAppPlatform appPlatform,
                                       ICarService carService,
                                       ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
                                       IAzureNotificationHubService azureNotificationHubService,
                                       IAnalyticsService analyticsService,
                                       IUserDataService userDataService)
            : base(mvxNavigationService, 
                   torrariaAccountService,
                   userDialogService,
                   connectivityService,
                   analyticsService)
        {
            _preferencesCache = preferencesCache;
            _appPlatform = appPlatform;
            _carService = carService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _azureNotificationHubService = azureNotificationHubService;
            _userDataService = userDataService;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.Settings,
                Title = AppResources.Settings,
                SubTitle = AppResources.SettingsForTheApp,
            };
        }
        
        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            try
            {
                // The preferred report type comes back as a string; if it is null, the ?. skips
                // ReportTypeName and the ?? falls back to Config.DefaultReportType, which also
                // applies if ReportTypeName returns null.
                string preferredReport = _carService.GetPrefferedReportType();
                var preferredReportKey = AppResources.ReportType + ":";
                var preferredReportValue = preferredReport?.ReportTypeName()
                                                          ?? Config.DefaultReportType;

                // Tapping the row navigates to the report configuration screen; the cell is
                // rebuilt when the preferred report type cache key changes.
                var reportTypeCell = new MyTorrariaSectionKeyValueCell(
                    key: preferredReportKey,
                    value: preferredReportValue,
                    clickCommand: new MvxAsyncCommand(SetReportType));

                sectionCells.Add(reportTypeCell);

                var languageCell = new MyTorrariaSectionKeyValueCell(
                    key: AppResources.Language + ":",
                    value: AppResources.Culture?.NativeName
                           ?? Config.DefaultLanguage,
                    clickCommand: new MvxAsyncCommand(SetLanguage));

                sectionCells.Add(languageCell);

                // Value is the environment name and platform version joined by one space; no
                // command is passed, unlike the two rows above.
                var appVersionCell = new MyTorrariaSectionKeyValueCell(
                                  AppResources.AppVersion + ":",
                                  Config.Environment + " " + _appPlatform.Version,
                                  null);

                sectionCells.Add(appVersionCell);

                _refreshAllDataButton = new SecondaryButtonCell(AppResources.RefreshAllData, new MvxAsyncCommand(RefreshAllData));

                sectionCells.Add(_refreshAllDataButton);

                var giveFeedback = new SecondaryButtonCell(AppResources.GiveFeedback,
                    new MvxAsyncCommand(GiveFeedback));

                sectionCells.Add(giveFeedback);

                // Awaited inside the try, so if it throws, the returned list holds only the five
                // cells already added: report type, language, version, refresh and feedback.
                var torrariaPlusPromotion = await _torrariaTierSubscriptionService.GetTorrariaPlusPromotion(false);

                var privacyLinks = new PrivacyAndTermsAndConditionsCell(torrariaPlusPromotion);

                sectionCells.Add(privacyLinks);

                // Any environment other than the production one gets the developer button.
                if (Config.Environment != Config.ProdEnvironment)
                {
                    _deleteAllData = new SecondaryButtonCell("DEV: Delete all cached data", new MvxAsyncCommand(DevDeleteAllData));

                    sectionCells.Add(_deleteAllData);
                }
            }
            catch(System.Exception ex)
            {
                // Reports the failure with a tag naming this class and method instead of
                // rethrowing, so the caller still receives the partial list.
                AnalyticsService.TrackException(ex, new Dictionary<string, string>() { {"MyTorrariaSettingsSection", "GetSectionCells" } });
            }

            return sectionCells;
        }

        private async Task DevDeleteAllData()
        {
            // Busy is shown only while the delete runs; the toast and the call to
            // FinishAllTransactions happen after it is cleared.
            _deleteAllData.IsBusy = true;
            await _userDataService.DeleteAllCachedData();
            _deleteAllData.IsBusy = false;

            UserDialogService.Toast("All cached data deleted", System.TimeSpan.FromSeconds(2));
            await _appPlatform.FinishAllTransactions();
        }

        private async Task RefreshAllData()
        {
            try
            {
                // The finally block clears the busy flag even when the refresh throws; the success
                // toast is shown only if the refresh completes.
                _refreshAllDataButton.IsBusy = true;
                await _userDataService.RefreshAllUserData(false);
                UserDialogService.Toast(AppResources.DataRefreshed, System.TimeSpan.FromSeconds(2));
            }
            finally
            {
                _refreshAllDataButton.IsBusy = false;
            }

        }

        private async Task GiveFeedback()
        {
            // Opens the rating screen with a new feedback object as its parameter; the result it
            // returns is not used here.
            var parameter = new RatingViewModelParameter(new UserRatingFeedback());
            await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter, RatingViewModelResult>(parameter);
        }

        private async Task SetReportType()
        {
            await NavigationService.Navigate<ReportConfigurationViewModel>();
        }

        private async Task SetLanguage()
        {
            await NavigationService.Navigate<SetLanguageViewModel>();
        }

        /// <summary>
        /// A language change rebuilds header and cells because both use localized texts; a
        /// preferred report type change rebuilds only the cells, which hold the report type row.
        /// Other keys are ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
            }
            else if (e == Config.PreferedReportTypeCacheKey)
            {
                await SetSectionCells();
            }
        }
    }
}
