/*
 * Builds the custom reports section: a header, then either a single empty state cell or one cell
 * per saved custom report followed by a create button. The empty state cell and the create button
 * share one command, which starts creating a new custom report through the custom report
 * navigation service. Cache key notifications decide the reaction: a changed report list rebuilds
 * the cells, a changed default title only updates flags on the existing cells, and a language
 * change calls SetViewCells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.CustomVehicleReports;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Torraria.Settings;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaCustomReportsSection : MyTorrariaSection, IMyTorrariaCustomReportsSection
    {
        private readonly ICustomReportService _customReportService;
        private readonly ICustomReportNavigationService _customReportNavigationService;
        private readonly ICache _cache;

        protected override string SectionTrackingName => "customReports";

        public MyTorrariaCustomReportsSection(IMvxNavigationService mvxNavigationService, ITorrariaAccountService torrariaAccountService, IUserDialogService userDialogService, IConnectivityService connectivityService, ICustomReportService customReportService, ICustomReportNavigationService customReportNavigationService, IAnalyticsService analyticsService, ICache cache) : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            // Created before anything else so that the empty state cell and the create button
            // reuse the same command instance.
            CreateCustomReportCommand = new MvxAsyncCommand(CreateCustomReport);
            _customReportService = customReportService;
            _customReportNavigationService = customReportNavigationService;
            _cache = cache;
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.Report,
                Title = AppResources.CustomReports,
                SubTitle = AppResources.CustomReportsSubTitle,
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            // When offline and the reports cache key is not valid, the service is not called at
            // all and only the empty state is shown.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.CustomReportsCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            var customReports = await _customReportService.GetCustomReports();

            // A null or empty result also gives just the empty state, so the create button is
            // added only when at least one report exists. In that case the empty state carries the
            // create action instead.
            if (customReports == null || !customReports.Any())
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            foreach (var customReport in customReports)
            {
                // Each cell records whether the report's title counts as the default title;
                // UpdateDefaultReportCell later recomputes this same flag in place.
                sectionCells.Add(
                    new MyTorrariaCustomReportCell
                    (
                        customReport,
                        _customReportService.IsDefaultCustomReportTitle(customReport.Title),
                        new MvvmCross.Commands.MvxAsyncCommand(async () =>
                        {
                            // The lambda captures this iteration's report, so each cell opens its
                            // own report.
                            await ViewCustomReport(customReport);
                        })
                    ));
            }

            var newCustomReportButton = new CarReportSectionProductButtonCell(new CarReportProductButtonCell(CarReportCellType.CustomReport))
            {
                ButtonClickCommand = CreateCustomReportCommand,
                ButtonText = AppResources.CreateCustomReport
            };

            sectionCells.Add(newCustomReportButton);

            return sectionCells;
        }

        private async Task ViewCustomReport(CustomReport customReport)
        {
            // The result returned from the report screen is not used here.
            await NavigationService.Navigate<CustomVehicleReportViewModel, CustomVehicleReportViewModelParameter, CustomVehicleReportViewModelResult>(new CustomVehicleReportViewModelParameter(customReport));
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.NoCustomReports, AppResources.CustomReportsExplanation, AppResources.CreateCustomReport, CreateCustomReportCommand);
        }

        private IMvxAsyncCommand CreateCustomReportCommand { get; }

        private async Task CreateCustomReport()
        {
            await _customReportNavigationService.CreateNewCustomReport();
        }

        public override async Task OnCacheKeyUpdated(string key)
        {
            // A change to the reports list rebuilds every cell, since reports may have been added
            // or removed.
            if (key.Equals(Config.CustomReportsCacheKey))
            {
                await SetSectionCells();

                return;
            }

            if (key.Equals(Config.DefaultCustomReportTitleCacheKey))
            {
                // A default title change only updates the flags on existing cells rather than
                // rebuilding the section.
                UpdateDefaultReportCell();

                return;
            }

            if (key == Config.CurrentLanguageCacheKey)
            {
                // A language change calls SetViewCells instead of SetSectionCells; any other key
                // is ignored.
                await SetViewCells();
                
                return;
            }
        }

        private void UpdateDefaultReportCell()
        {
            // SectionCells is null before the cells are first built, and then there is nothing to
            // update.
            if (SectionCells == null)
            {
                return;
            }

            // OfType skips the empty state and create button cells, which do not implement the
            // report cell interface.
            var customReportCells = SectionCells.OfType<IMyTorrariaCustomReportCell>();

            foreach (var customReportCell in customReportCells)
            {
                // Uses the title held by each cell, so a cell whose title matches the current
                // default title is flagged and every other cell gets false.
                customReportCell.IsDefaultReport = _customReportService.IsDefaultCustomReportTitle(customReportCell.Title);
            }
        }
    }
}
