/*
 * Builds the parking history section of the My Torraria list. It produces a header cell, then
 * either an empty state cell or up to AmountToShow receipt cells, with an optional button that
 * opens the full history. Receipts come from the parking service. Each receipt cell gets its own
 * command that opens that receipt, plus a plate string formatted by the licence plate service. The
 * empty state button does not push a page; it switches the app to the parking tab through the
 * platform service. Cache key notifications decide what is rebuilt: the language key calls
 * SetViewCells, and the parking history key reloads the section cells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Parking;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaParkingHistorySection : MyTorrariaSection, IMyTorrariaParkingHistorySection
    {
        private readonly IParkingService _parkingService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IAppPlatform _appPlatform;
        private readonly ICache _cache;

        /// <summary>
        /// This value caps how many receipts are listed here, and it is also the threshold above
        /// which the more button appears.
        /// </summary>
        private static readonly int AmountToShow = 3;

        protected override string SectionTrackingName => "parkingHistory";

        private IMvxAsyncCommand GoToParkingCommand { get; }

        public MyTorrariaParkingHistorySection(IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService,
            IUserDialogService userDialogService,
            IConnectivityService connectivityService,
            IParkingService parkingService,
            ILicensePlateService licensePlateService,
            IAppPlatform appPlatform,
            IAnalyticsService analyticsService,
            ICache cache) : base(mvxNavigationService, torrariaAccountService, userDialogService,
            connectivityService, analyticsService)
        {
            _parkingService = parkingService;
            _licensePlateService = licensePlateService;
            _appPlatform = appPlatform;
            _cache = cache;

            GoToParkingCommand = new MvxAsyncCommand(GoToParking);
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.ParkingHistorySections,
                Title = AppResources.ParkingHistory,
                SubTitle = AppResources.MyParkingActivities
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            var sectionCells = new List<IListItem>();

            // When the device is offline and there is no valid cached history, the parking service
            // is never asked. When it is offline but the cache is valid, loading goes ahead.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.ParkingHistoryCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            var receipts = await _parkingService.GetParkingHistory();

            // This check covers both a null result and an empty sequence, and either one shows the
            // empty state.
            if (receipts?.Any() != true)
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            // The limit is applied before null entries are skipped. Nulls among the first three
            // therefore shrink the list instead of pulling in later receipts: for [r1, null, r3,
            // r4], two cells are built.
            foreach (var receipt in receipts.Take(AmountToShow))
            {
                if (receipt == null)
                {
                    continue;
                }

                // The lambda captures this iteration's receipt, so each cell opens its own
                // receipt.
                var parkingHistoryCell = new MyTorrariaSectionParkingHistoryCell(receipt,
                    new MvxAsyncCommand(() => ViewParkingReceipt(receipt)))
                {
                    LicensePlateNumber = _licensePlateService.FormatLicensePlate(receipt?.LicensePlate)
                };

                sectionCells.Add(parkingHistoryCell);
            }

            // This count includes every receipt, nulls as well. In the example above the count of
            // four exceeds three, so the more button is added.
            if (receipts.Count() > AmountToShow)
            {
                sectionCells.Add(new SecondaryButtonCell(AppResources.MoreParkingActivities,
                    new MvxAsyncCommand(ViewMoreParkingReceipts)));
            }

            return sectionCells;
        }

        private async Task ViewParkingReceipt(ParkingReceipt receipt)
        {
            await NavigationService.Navigate<ParkingReceiptViewModel, ParkingReceipt>(receipt);
        }

        private async Task ViewMoreParkingReceipts()
        {
            await NavigationService.Navigate<ParkingHistoryViewModel>();
        }

        private async Task GoToParking()
        {
            // Switches to the parking tab by its configured index instead of navigating to a view
            // model.
            await _appPlatform.NavigateToTab(Config.TabIndexParking);
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouDoNotHaveAnyParkingActivitiesYet,
                AppResources.StartYourFirstParkingActivity, AppResources.GoToParking, GoToParkingCommand);
        }

        /// <summary>
        /// Only the language and parking history keys have an effect here, and any other key is
        /// ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
                return;
            }

            if (e == Config.ParkingHistoryCacheKey)
            {
                await SetSectionCells();
                return;
            }
        }
    }
}
