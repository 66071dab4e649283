/*
 * Builds a sectioned options list for car reports and keeps its selection flags in step with
 * cached preferences. Prepare stores the license plate, then Initialize builds three kinds of
 * section: report type, custom reports (skipped when premium features are disabled) and sharing
 * (only when a plate was given). After building, it subscribes to cache update messages, which
 * either refresh flags on existing cells or rebuild every section. Each cell carries its own
 * commands, while ReportConfigurationSelected dispatches a tapped item by the interface it
 * implements. Enabling a custom report without an active subscription first routes through a
 * promotion screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels.ReportConfiguration
{
    public class ReportConfigurationViewModel : NavigationViewModel<ReportConfigurationViewModelParameter>
    {
        private readonly ICarService _carService;
        private readonly ICustomReportService _customReportService;
        private readonly ICustomReportNavigationService _customReportNavigationService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IUserDialogService _userDialogService;
        private readonly IShareService _shareService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Reloaded on every InitializeSections call and read by AddCustomReportsSection to build
        /// the custom report cells.
        /// </summary>
        private IList<CustomReport> _customReports;
        private string _licensePlateNumber;
        /// <summary>
        /// Each entry is one section: the key is its header item and the value is its cells, kept
        /// in the order the sections were added.
        /// </summary>
        private IList<KeyValuePair<IListItem, IList<IListItem>>> _reportConfigurations;
        
        public string ReportTypeLabel => AppResources.ReportType;
        
        public IList<KeyValuePair<IListItem, IList<IListItem>>> ReportConfigurations
        {
            get => _reportConfigurations;
            set
            {
                // Each rebuild assigns a newly created list, so the check only suppresses a
                // repeated assignment of the same instance.
                if (Equals(ReportConfigurations, value)) return;
                _reportConfigurations = value;
                RaisePropertyChanged(() => ReportConfigurations);
            }
        }

        public IMvxAsyncCommand<IListItem> ReportConfigurationSelectedCommand { get; }

        public IMvxAsyncCommand CreateNewCustomReportCommand { get; }

        public ReportConfigurationViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarService carService,
            ICustomReportService customReportService,
            ICustomReportNavigationService customReportNavigationService,
            IMvxMessenger mvxMessenger,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            IUserDialogService userDialogService,
            IShareService shareService,
            IAnalyticsService analyticsService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _carService = carService;
            _customReportService = customReportService;
            _customReportNavigationService = customReportNavigationService;
            _mvxMessenger = mvxMessenger;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _userDialogService = userDialogService;
            _shareService = shareService;
            _analyticsService = analyticsService;
            
            Title = AppResources.Options;
            ReportConfigurationSelectedCommand = new MvxAsyncCommand<IListItem>(ReportConfigurationSelected);
            // The same command instance is also handed to the NewCustomReportCell, so the button
            // and a tap on the row behave alike.
            CreateNewCustomReportCommand = new MvxAsyncCommand(async () =>
            {
                await _customReportNavigationService.CreateNewCustomReport();
            });
        }

        public override void Prepare(ReportConfigurationViewModelParameter parameter)
        {
            // A null parameter leaves the plate null, which later hides the sharing section.
            _licensePlateNumber = parameter?.LicensePlateNumber;
        }

        public override async Task Initialize()
        {
            // Sections are built before subscribing, so ReportConfigurations is set before any
            // cache handler flattens it.
            await InitializeSections();

            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        private async Task InitializeSections()
        {
            _customReports = await _customReportService.GetCustomReports(false, false);

            var reportConfigurations = new List<KeyValuePair<IListItem, IList<IListItem>>>();

            // The call order fixes the section order on screen: report type, then custom reports,
            // then sharing.
            AddReportTypesSection(reportConfigurations);
            await AddCustomReportsSection(reportConfigurations);
            AddReportSharingOptions(reportConfigurations);

            ReportConfigurations = reportConfigurations;
        }

        private void AddReportTypesSection(List<KeyValuePair<IListItem, IList<IListItem>>> reportConfigurations)
        {
            // Whichever cell's type equals this stored value starts out selected; each cell's
            // command writes the preference back through the car service.
            var preferredReportType = _carService.GetPrefferedReportType();
            
            var reportTypeHeader = new HeaderListItem(AppResources.ReportType.ToUpper());
            
            var reportTypeCells = new List<IListItem>
            {
                new ReportTypeCell(
                    Config.GroupedReportType,
                    AppResources.GroupedReport,
                    AppResources.GroupedReportExplanation,
                    Icon.GroupedReport,
                    preferredReportType == Config.GroupedReportType,
                    new MvxAsyncCommand(async () => _carService.SetPrefferedReportType(Config.GroupedReportType))),

                new ReportTypeCell(
                    Config.FlatReportType,
                    AppResources.FlatReport,
                    AppResources.FlatReportExplanation,
                    Icon.FlatReport,
                    preferredReportType == Config.FlatReportType,
                    new MvxAsyncCommand(async () => _carService.SetPrefferedReportType(Config.FlatReportType)))
            };

            reportConfigurations.Add(new KeyValuePair<IListItem, IList<IListItem>>(reportTypeHeader, reportTypeCells));
        }
        
        private async Task AddCustomReportsSection(List<KeyValuePair<IListItem, IList<IListItem>>> reportConfigurations)
        {
            // With premium features disabled, the whole section is left out, including the create
            // button.
            if(_torrariaTierSubscriptionService.ShouldDisableTorrariaPlusFeatures())
                return;
            
            var initialPreferredCustomReportTitle = await _customReportService.GetDefaultCustomReporTitle();

            var customReportHeader = new HeaderListItem(AppResources.CustomReports.ToUpper());

            var customReports = new List<IListItem>();
            
            // A null or empty list falls through to the explanatory text instead of cells.
            if (_customReports?.Any() == true)
            {
                // Without a subscription, a notice is placed above the cells, but the cells are
                // still listed.
                if (!await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription())
                {
                    customReports.Add(new SecondaryTextListItem(AppResources.TorrariaPlusSubscriptionNeededToEnableCustomReports));
                }
                
                foreach (var customreport in _customReports)
                {
                    customReports.Add(new CustomReportCell(
                        customreport.Id,
                        customreport.Title,
                        customreport.Title.Equals(initialPreferredCustomReportTitle),
                        new MvxAsyncCommand<Tuple<string, bool>>(EnableCustomReport),
                        new MvxAsyncCommand(async () =>
                        {
                            await _customReportNavigationService.ViewCustomReport(customreport.Id);
                        })));
                }
            }
            else
                customReports.Add(new SecondaryTextListItem(AppResources.CustomReportsExplanation));
            
            // The create button is added in both branches, so it is always the last cell of this
            // section.
            customReports.Add(new NewCustomReportCell(AppResources.CreateCustomReport, CreateNewCustomReportCommand));

            reportConfigurations.Add(new KeyValuePair<IListItem, IList<IListItem>>(customReportHeader,customReports));
        }

        private void AddReportSharingOptions(List<KeyValuePair<IListItem, IList<IListItem>>> reportConfigurations)
        {
            // Null or empty plate means there is nothing to share, so no section is added.
            if(string.IsNullOrEmpty(_licensePlateNumber))
                return;

            var report = new HeaderListItem(AppResources.Share.ToUpper());

            var reportConfigurationViewModels = new List<IListItem>
            {
                new SecondaryButtonCell(AppResources.DownloadPDF, new MvxAsyncCommand(DownloadPdf)),
                new SecondaryButtonCell(AppResources.ShareLink, new MvxAsyncCommand(ShareLink)),
                new SecondaryButtonCell(AppResources.CopyLink, new MvxAsyncCommand(CopyLink))
            };
            
            reportConfigurations.Add(new KeyValuePair<IListItem, IList<IListItem>>(report, reportConfigurationViewModels));
        }

        private async Task CopyLink()
        {
            await _shareService.CopyCarLink(_licensePlateNumber);
            _userDialogService.Toast(AppResources.LinkCopiedToClipboard, System.TimeSpan.FromSeconds(2));
        }

        private async Task DownloadPdf()
        {
            // The finally block hides the loading indicator even when GetCarReport throws before
            // ShowLoading ran, and the exception still propagates.
            try
            {
                var carReport = await _carService.GetCarReport(_licensePlateNumber);
                // The analytics event is sent before the download starts, so it is recorded even
                // if the download fails.
                _analyticsService.TrackEvent(new CarReportDownloadPdfClickEvent(carReport.Car, "carReportOptionsView"));

                _userDialogService.ShowLoading(AppResources.Downloading);
                await _carService.DownloadPdf(_licensePlateNumber);
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }
        
        private async Task ShareLink()
        {
            var carReport = await _carService.GetCarReport(_licensePlateNumber);
            await _shareService.ShareCar(carReport.Car);
        }

        /// <summary>
        /// Item1 is the report title and Item2 whether it is being enabled; only enabling without
        /// an active subscription goes through the promotion, and disabling is always stored
        /// directly.
        /// </summary>
        private async Task EnableCustomReport(Tuple<string, bool> titleSelected)
        {
            if (titleSelected.Item2 && !await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription())
            {
                var result = await NavigationService.Navigate<TorrariaPlusPromotionViewModel, TorrariaPlusPromotionViewModelParameter, TorrariaPlusPromotionViewModelResult>(new TorrariaPlusPromotionViewModelParameter());

                // A null result, such as a dismissed promotion, counts as no subscription: the
                // stored default title is removed and nothing new is set.
                if (result?.HasActiveTorrariaTierSubscription == true)
                {
                    await _userDialogService.AlertAsync(AppResources.WelcomeToTorrariaPlus);
                }
                else
                {
                    _customReportService.RemoveDefaultCustomReportTitle();
                    return;
                }
            }
         
            // For example, ("Weekly", true) with an active subscription skips the block above and
            // is stored right away.
            _customReportService.SetDefaultCustomReportTitle(titleSelected.Item1, titleSelected.Item2);
        }

        /// <summary>
        /// Checks run in order and the first matching interface wins; an item matching none, such
        /// as a header, is ignored.
        /// </summary>
        private async Task ReportConfigurationSelected(IListItem listItem)
        {
            if (listItem is IReportTypeCell reportTypeCell)
            {
                _carService.SetPrefferedReportType(reportTypeCell.ReportType);
                return;
            }
            
            if (listItem is ICustomReportCell customReportCell)
            {
                // This branch only flips the cell's own flag and makes no service call.
                customReportCell.Selected = !customReportCell.Selected;
                return;
            }

            if (listItem is INewCustomReportCell)
            {
                await _customReportNavigationService.CreateNewCustomReport();
                return;
            }

            if (listItem is ISecondaryButtonCell otherButtonCell)
            {
                await otherButtonCell.ButtonClickCommand.ExecuteAsync();
            }
        }
        
        /// <summary>
        /// Updates flags on the existing cells in place rather than rebuilding the list.
        /// </summary>
        private void UpdateSelectedReportTypeCell()
        {
            var preferredReportType = _carService.GetPrefferedReportType();
            foreach (var reportTypeCell in GetReportTypeCells())
            {
                reportTypeCell.IsSelected = reportTypeCell.ReportType == preferredReportType;
            }
        }
        
        private async Task UpdateSelectedCustomReportCell()
        {
            // Cells are matched to the stored title with ==, so at most the cells carrying that
            // exact title end up selected.
            var title = await _customReportService.GetDefaultCustomReporTitle();
            var customReportCells = GetCustomReportCells();
            
            foreach (var customReportCell in customReportCells)
            {
                customReportCell.Selected = customReportCell.Title == title;
            }
        }

        private IList<ICustomReportCell> GetCustomReportCells()
        {
            // Flattens every section's cells and keeps only the custom report cells.
            return ReportConfigurations
                .SelectMany(rc => rc.Value)
                .OfType<ICustomReportCell>()
                .ToList();
        }
        
        private IList<IReportTypeCell> GetReportTypeCells()
        {
            return ReportConfigurations
                .SelectMany(rc => rc.Value)
                .OfType<IReportTypeCell>()
                .ToList();
        }
        
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            // Messages with any other cache key are ignored.
            if (cacheUpdateMessage.CacheKey.Equals(Config.DefaultCustomReportTitleCacheKey))
            {
                // The update runs on a thread-pool task that is not awaited, so the handler
                // returns at once.
                Task.Run(UpdateSelectedCustomReportCell);
            }
            else if (cacheUpdateMessage.CacheKey.Equals(Config.PreferedReportTypeCacheKey))
            {
                UpdateSelectedReportTypeCell();
            }
            else if (cacheUpdateMessage.CacheKey.Equals(Config.CustomReportsCacheKey))
            {
                // A change to the custom report list rebuilds every section, replacing
                // ReportConfigurations and re-reading both preferences.
                Task.Run(InitializeSections);
            }
        }
    }
}
