/*
 * Builds and keeps in sync a sectioned list for choosing how reports are shown. Initialize loads
 * the custom reports and builds ReportConfigurations: a report type section with two report type
 * cells and, unless Torraria Plus features are disabled, a custom reports section. It then
 * subscribes to cache update messages; a change to the preferred report type or the default custom
 * report title updates the selection flags of the existing cells in place, while a change to the
 * custom report list rebuilds every section. Selecting a row or running a cell's own command
 * writes the choice through the car or custom report service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.TorrariaPlusPromotions;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels;
using Torraria.Core.ViewModels.ListItemModels.ReportConfigurationListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using static Torraria.Core.Localization.Translations.AppResources;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace Torraria.Core.ViewModels
{
    public class ReportConfigurationViewModel : NavigationViewModel
    {
        private readonly ICarService _carService;
        private readonly ICustomReportService _customReportService;
        private readonly ICustomReportNavigationService _customReportNavigationService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IUserDialogService _userDialogService;
        /// <summary>
        /// Result of GetCustomReports, refreshed on every InitializeSections call;
        /// GetCustomReportsSection reads this field instead of querying again.
        /// </summary>
        private IList<CustomReport> _customReports;
        /// <summary>
        /// Each pair is one section: the key is its header item and the value its rows, in display
        /// order.
        /// </summary>
        private IList<KeyValuePair<IListItem, IList<IListItem>>> _reportConfigurations;

        public string ReportTypeLabel => ReportType;

        public IList<KeyValuePair<IListItem, IList<IListItem>>> ReportConfigurations
        {
            get => _reportConfigurations;
            set
            {
                // For the List instances built here Equals compares references, so each rebuilt
                // list counts as a change and raises PropertyChanged.
                if (Equals(ReportConfigurations, value))
                    return;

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
            IUserDialogService userDialogService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            _carService = carService;
            _customReportService = customReportService;
            _customReportNavigationService = customReportNavigationService;
            _mvxMessenger = mvxMessenger;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _userDialogService = userDialogService;

            Title = ReportConfiguration;

            ReportConfigurationSelectedCommand = new MvxAsyncCommand<IListItem>(ReportConfigurationSelected);
            CreateNewCustomReportCommand = new MvxAsyncCommand(async () => 
            {
                await _customReportNavigationService.CreateNewCustomReport();
            });
        }

        public override async Task Initialize()
        {
            await InitializeSections();

            // The subscription is made only after the first build, so OnCacheUpdateMessage runs
            // only once ReportConfigurations has been assigned.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        private async Task InitializeSections()
        {
            _customReports = await _customReportService.GetCustomReports();

            var reportConfigurations = new List<KeyValuePair<IListItem, IList<IListItem>>>();

            var reportTypeSection = GetReportTypesSection();

            reportConfigurations.Add(new KeyValuePair<IListItem, IList<IListItem>>(reportTypeSection.Key, reportTypeSection.Value));

            // When Torraria Plus features are disabled the custom reports section is left out
            // entirely, and the list then holds just the report type section.
            if (!_torrariaTierSubscriptionService.ShouldDisableTorrariaPlusFeatures())
            {
                var customReportsSection = await GetCustomReportsSection();

                reportConfigurations.Add(new KeyValuePair<IListItem, IList<IListItem>>(customReportsSection.Key, customReportsSection.Value));
            }

            ReportConfigurations = reportConfigurations;
        }

        private KeyValuePair<IListItem, IList<IListItem>> GetReportTypesSection()
        {
            // A cell starts selected when its type constant equals the stored preference; if the
            // preference matches neither constant, no cell starts selected. When a cache update
            // for the preferred type arrives, UpdateSelectedReportTypeCell refreshes IsSelected.
            var carReportType = _carService.GetPrefferedReportType();

            var reportTypeHeader = new HeaderListItem(ReportType.ToUpper());

            var reportTypeListItems = new List<IListItem>
            {
                new ReportTypeCell(Config.GroupedReportType,
                    GroupedReport,
                    GroupedReportExplanation,
                    Icon.GroupedReport,
                    carReportType == Config.GroupedReportType,
                    new MvxAsyncCommand(async () =>
                        {
                            _carService.SetPrefferedReportType(Config.GroupedReportType);
                        })),
                new ReportTypeCell(Config.FlatReportType,
                    FlatReport,
                    FlatReportExplanation,
                    Icon.FlatReport,
                    carReportType == Config.FlatReportType,
                    new MvxAsyncCommand(async () =>
                    {
                        _carService.SetPrefferedReportType(Config.FlatReportType);
                    })),
            };

            return new KeyValuePair<IListItem, IList<IListItem>>(reportTypeHeader, reportTypeListItems);
        }

        private async Task<KeyValuePair<IListItem, IList<IListItem>>> GetCustomReportsSection()
        {
            // A report starts selected when its Title equals this stored default title; Title is
            // dereferenced by the Equals call, so it must be non-null.
            var initialPreferredCustomReportTitle = await _customReportService.GetDefaultCustomReporTitle();

            var customReportHeader = new HeaderListItem(CustomReports.ToUpper());
            var customReports = new List<IListItem>();

            // A null or empty report list shows only the explanatory text. Otherwise every report
            // is listed, and without an active subscription a notice row is placed above them.
            if (_customReports?.Any() ?? false)
            {
                if (!await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false))
                {
                    customReports.Add(new SecondaryTextListItem(TorrariaPlusSubscriptionNeededToEnableCustomReports));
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
            {
                customReports.Add(new SecondaryTextListItem(CustomReportsExplanation));
            }

            // The create-new row is appended last in both branches and reuses
            // CreateNewCustomReportCommand.
            customReports.Add(new NewCustomReportCell(CreateCustomReport, CreateNewCustomReportCommand));

            return new KeyValuePair<IListItem, IList<IListItem>>(customReportHeader, customReports);
        }

        private async Task EnableCustomReport(
            Tuple<string, bool> titleSelected)
        {
            // Only turning a report on (Item2 true) requires an active subscription; turning one
            // off goes straight to SetDefaultCustomReportTitle. Without a subscription the
            // promotion screen is shown and awaited: a null result, or one without an active
            // subscription, clears the default title and stops, while an active subscription shows
            // a welcome alert and then sets the title.
            if (titleSelected.Item2 && !await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false))
            {
                var result = await NavigationService
                    .Navigate<TorrariaPlusPromotionViewModel, TorrariaPlusPromotionViewModelParameter, 
                        TorrariaPlusPromotionViewModelResult>(new TorrariaPlusPromotionViewModelParameter());

                if (result?.HasActiveTorrariaTierSubscription ?? false)
                {
                    await _userDialogService.AlertAsync(WelcomeToTorrariaPlus);
                }
                else
                {
                    _customReportService.RemoveDefaultCustomReportTitle();

                    return;
                }
            }

            _customReportService.SetDefaultCustomReportTitle(titleSelected.Item1, titleSelected.Item2);
        }

        private async Task ReportConfigurationSelected(IListItem listItem)
        {
            if (listItem is IReportTypeCell reportTypeCell)
            {
                // Report type rows write the preference through the car service; the cells'
                // IsSelected flags change when UpdateSelectedReportTypeCell runs.
                _carService.SetPrefferedReportType(reportTypeCell.ReportType);
            }
            else if (listItem is ICustomReportCell customReportCell)
            {
                // For custom report rows this method only flips Selected on the cell and makes no
                // service call itself.
                customReportCell.Selected = !customReportCell.Selected;
            }
            else if (listItem is INewCustomReportCell)
            {
                await _customReportNavigationService.CreateNewCustomReport();
            }
        }

        private void UpdateSelectedReportTypeCell()
        {
            var currentTypeSelected = _carService.GetPrefferedReportType();

            foreach (var reportTypeCell in GetReportTypeCells())
            {
                reportTypeCell.IsSelected = reportTypeCell.ReportType == currentTypeSelected;
            }
        }

        private async Task UpdateSelectedCustomReportCell()
        {
            var title = await _customReportService.GetDefaultCustomReporTitle();
            var customReportCells = GetCustomReportCells();

            foreach (var customReportCell in customReportCells)
            {
                // Cells are matched by title, so every cell whose title equals the stored default
                // is selected and all others are cleared.
                customReportCell.Selected = customReportCell.Title == title;
            }
        }

        private IList<ICustomReportCell> GetCustomReportCells()
        {
            // Flattens the rows of all sections and keeps only the requested cell type, so headers
            // and text rows are skipped; the result reflects whatever ReportConfigurations holds
            // at the moment of the call.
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
            // Messages for any other cache key are ignored. The two async handlers are started
            // with Task.Run and not awaited, so they run on a thread-pool thread, while the report
            // type update runs synchronously on the thread that delivers the message.
            if (cacheUpdateMessage.CacheKey.Equals(Config.DefaultCustomReportTitleCacheKey))
            {
                Task.Run(UpdateSelectedCustomReportCell);
            }
            else if (cacheUpdateMessage.CacheKey.Equals(Config.PreferedReportTypeCacheKey))
            {
                UpdateSelectedReportTypeCell();
            }
            else if (cacheUpdateMessage.CacheKey.Equals(Config.CustomReportsCacheKey))
            {
                // A change to the custom report list reloads the reports and replaces
                // ReportConfigurations, which also recreates the report type cells.
                Task.Run(InitializeSections);
            }
        }
    }
}
