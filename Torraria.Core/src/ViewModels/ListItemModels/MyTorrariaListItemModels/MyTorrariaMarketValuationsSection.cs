/*
 * Builds the market valuation section of the My Torraria list. It produces a header cell, then
 * either an empty state cell or up to three valuation items followed by an optional overflow
 * button and a purchase button. The valuation items come from a factory that is given the car list
 * and valuation services. The empty state cell and the purchase button run the same command: it
 * first asks for a car report, then opens a valuation screen for that car's plate. Cache key
 * notifications decide what is rebuilt: the valuations key reloads the section cells, and the
 * language key calls SetViewCells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Factories;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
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
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaMarketValuationsSection : MyTorrariaSection, IMyTorrariaMarketValuationsSection
    {
        private readonly ICache _cache;
        private readonly IMarketValuationService _marketValuationService;
        private readonly ICarListService _carListService;

        /// <summary>
        /// The empty state cell and the purchase button share this command, so both start the same
        /// two-step flow in NewMarketValuation.
        /// </summary>
        public IMvxAsyncCommand NewMarketValuationCommand { get; }

        protected override string SectionTrackingName => "marketValuation";

        public MyTorrariaMarketValuationsSection(IMvxNavigationService mvxNavigationService, ITorrariaAccountService torrariaAccountService, IUserDialogService userDialogService, IConnectivityService connectivityService, ICache cache, IMarketValuationService marketValuationService, ICarListService carListService, IAnalyticsService analyticsService)
            : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _cache = cache;
            _marketValuationService = marketValuationService;
            _carListService = carListService;

            NewMarketValuationCommand = new MvxAsyncCommand(NewMarketValuation);
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
                Icon = Icon.MarketValuation,
                Title = AppResources.MarketValuations,
                SubTitle = AppResources.MyMarketValuations
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            var sectionCells = new List<IListItem>();

            // When the device is offline and there is no valid cached valuation list, the factory
            // is never called. When it is offline but the cache is valid, loading goes ahead.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.MarketValuationsCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            var marketValuations =
                await MarketValuationsListFactory.CreateMarketValuationListItemModels(_carListService,
                    _marketValuationService, NavigationService, false);

            // This check covers both a null result and an empty list, and either one shows the
            // empty state.
            if (marketValuations?.Any() != true)
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            // Only the first three items are shown. For example, five valuations give three items,
            // the more button and the purchase button, which is five cells in all.
            sectionCells.AddRange(marketValuations.Take(3));

            // Exactly three valuations add no more button, because every one of them is already
            // listed.
            if (marketValuations.Count > 3)
            {
                sectionCells.Add(new SecondaryButtonCell(AppResources.MoreChecks,
                    new MvxAsyncCommand(ViewMarketValuations)));
            }

            // This button is appended after the items in every non-empty case, so the purchase
            // entry is always the last cell.
            var newMarketValuationButton =
                new CarReportSectionProductButtonCell(
                    new CarReportProductButtonCell(CarReportCellType.PurchaseNewMarketValuation))
                {
                    ButtonClickCommand = NewMarketValuationCommand,
                    ButtonText = AppResources.NewValuation
                };

            sectionCells.Add(newMarketValuationButton);

            return sectionCells;
        }

        private async Task ViewMarketValuations()
        {
            await NavigationService.Navigate<MarketValuations.MarketValuationsViewModel>();
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            return GetEmptyStateCell(AppResources.YouHaveNoMarketValuations,
                AppResources.PurchaseYourFirstMarketValuation, AppResources.NewMarketValuation, NewMarketValuationCommand);
        }

        private async Task NewMarketValuation()
        {
            // Navigates with a null argument and waits for the car report that screen returns. A
            // null result ends the flow with no further navigation.
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);

            if (carReport == null)
            {
                return;
            }

            // The tuple carries the car's licence plate as its first item and a null Guid as its
            // second.
            await NavigationService.Navigate<MarketValuations.MarketValuationViewModel, Tuple<string, Guid?>>(new Tuple<string, Guid?>(carReport.Car.LicensePlateNumber, null));
        }

        /// <summary>
        /// Only the valuations and language keys have an effect here, and any other key is ignored.
        /// </summary>
        public override async Task OnCacheKeyUpdated(string e)
        {
            if (e == Config.MarketValuationsCacheKey)
            {
                await SetSectionCells();
                return;
            }

            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
                return;
            }
        }
    }
}
