/*
 * Builds the odometer-check section. It has a header, up to three check items from
 * KilometerChecksListFactory, a "more checks" button past three, and a "new check" button, with
 * the same empty-state fallback as the other sections when offline without valid cache or when no
 * checks exist. Adding a check first opens a report lookup screen that returns a CarReport. If
 * that report says no km check is possible, the user is asked whether to view the vehicle report
 * instead. Otherwise the check screen opens with a new KilometerCheck for that licence plate.
 * Cache-key notifications rebuild the data cells or the view cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Acr.UserDialogs;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaKmCheckSection : MyTorrariaSection, IMyTorrariaKmCheckSection
    {
        private readonly ICache _cache;
        private readonly ICarListService _carListService;
        private readonly IKilometerCheckService _kilometerCheckService;
        private readonly ICarReportNavigationService _carReportService;

        protected override string SectionTrackingName => "kmCheck";

        public MyTorrariaKmCheckSection(IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService, IUserDialogService userDialogService,
            IConnectivityService connectivityService, ICache cache, ICarListService carListService,
            IKilometerCheckService kilometerCheckService, ICarReportNavigationService carReportService, IAnalyticsService analyticsService) :
            base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _cache = cache;
            _carListService = carListService;
            _kilometerCheckService = kilometerCheckService;
            _carReportService = carReportService;
            // The command is created here, before any cells are built, because both the
            // empty-state cell and the "new check" button hand it out.
            AddNewKmCheckCommand = new MvxAsyncCommand(AddNewKmCheck);
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.KmCheck,
                Title = AppResources.OdometerChecks,
                SubTitle = AppResources.MyOdometerChecks
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            // The empty state is used only when offline and the kilometer-checks cache key is not
            // valid; with a valid cache the factory is still called while offline.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.KilometerChecksCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            // The item models come from the factory, which uses both services, and are added to
            // the section directly instead of being wrapped in new cells.
            IList<IKilometerCheckListItemModel>? kmChecksListItems =
                await KilometerChecksListFactory.CreateKmCheckListItemModels(_carListService,
                    _kilometerCheckService, false);

            if (kmChecksListItems is null or { Count: 0 })
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            foreach (var kmc in kmChecksListItems.Take(3))
            {
                // The tap command is set on the factory's own item, capturing that item, so each
                // row opens its own check.
                kmc.SelectedCommand = new MvxAsyncCommand(async () => await ViewKilometerCheck(kmc));
                sectionCells.Add(kmc);
            }

            // The "more checks" button appears only beyond three items; for example, four checks
            // give three rows plus this button.
            if (kmChecksListItems.Count > 3)
            {
                sectionCells.Add(
                    new SecondaryButtonCell(AppResources.MoreChecks,
                        new MvxAsyncCommand(ViewKilometerChecks)));
            }

            var newKmCheck =
                new CarReportSectionProductButtonCell(new CarReportProductButtonCell(CarReportCellType
                    .AddToFavouritesButton))
                {
                    ButtonClickCommand = AddNewKmCheckCommand,
                    ButtonText = AppResources.NewCheck
                };

            sectionCells.Add(newKmCheck);

            return sectionCells;
        }

        private async Task ViewKilometerChecks()
        {
            await NavigationService.Navigate<KmCheckPurchasesViewModel>();
        }

        private async Task ViewKilometerCheck(IKilometerCheckListItemModel kilometerCheckListItemModel)
        {
            // Only the item's Id is used; the full check is fetched again before the check screen
            // is opened.
            var kmCheck = await _kilometerCheckService.GetKilometerCheck(kilometerCheckListItemModel.Id);
            await NavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter>(
                new KmCheckViewModelParameter(kmCheck));
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouHaveNoKilometerChecks,
                AppResources.PurchaseYourFirstKilometerCheck, AppResources.NewCheck, AddNewKmCheckCommand);
        }

        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.KilometerChecksCacheKey)
            {
                await SetSectionCells();
                // Returning here means a kilometer-checks update never also triggers the language
                // branch.
                return;
            }

            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
            }
        }

        public IMvxAsyncCommand AddNewKmCheckCommand { get; }

        private async Task AddNewKmCheck()
        {
            // A null parameter is passed to the lookup screen. A null CarReport result ends the
            // flow before any loading indicator is shown.
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);

            if (carReport == null) return;

            // The finally block hides the loading indicator on every path out of this block: after
            // the dialog, on an exception, and when the check is possible and the flow continues
            // below.
            try
            {
                UserDialogService.ShowLoading();

                if (!carReport.IsKmCheckPossible)
                {
                    // Waits one second before the confirm dialog is shown.
                    await Task.Delay(1000);
                    ConfirmConfig confirm = new ConfirmConfig()
                    {
                        Title = AppResources.KmCheckNotPossible,
                        Message = AppResources.KmCheckNotPossibleDescription,
                        OkText = AppResources.ViewVehicleReport
                    };
                    var viewReport = await UserDialogService.ConfirmAsync(confirm);
                    if (viewReport)
                    {
                        await _carReportService.NavigateToCarReport(carReport.Car.LicensePlateNumber);
                    }

                    // When the check is not possible, the flow always ends here, whether or not
                    // the report was opened.
                    return;
                }
            }
            finally
            {
                UserDialogService.HideLoading();
            }

            // A new check carries only the licence plate. It is passed in the same parameter type
            // as an existing check, so one screen handles both creating and viewing.
            var kmCheck = new KilometerCheck
            {
                LicensePlateNumber = carReport.Car.LicensePlateNumber
            };
            await NavigationService.Navigate<KmCheckViewModel, KmCheckViewModelParameter>(
                new KmCheckViewModelParameter(kmCheck));
        }
    }
}
