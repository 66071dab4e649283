/*
 * Builds the premium-reports section of the MyTorraria screen. It shows up to three premium cars,
 * each opening its car report, plus a more-premiums button when the list holds more than three.
 * The fetched list is kept in a field so the button navigates with the same list that was shown.
 * An empty state appears when offline without a valid cached list, or when the list is missing or
 * empty. Premium-list cache updates rebuild the cells, and language updates rebuild the view
 * cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Core.Localization.Translations;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaPremiumSection : MyTorrariaSection, IMyTorrariaPremiumSection
    {
	    private readonly ICarListService _carListService;
	    private readonly ICache _cache;
		protected override string SectionTrackingName => "premiums";

		/// <summary>
		/// Set on each GetSectionCells call and read by ViewMorePremiums.
		/// </summary>
		private CarList _premiumCarList;
        private readonly ICarReportNavigationService _carReportService;

        public MyTorrariaPremiumSection(
            IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService,
            ICarListService carListService,
            ICache cache,
            IUserDialogService userDialogService,
            IConnectivityService connectivityService,
            ICarReportNavigationService carReportService,
            IAnalyticsService analyticsService)
            : base(mvxNavigationService, torrariaAccountService, userDialogService, connectivityService, analyticsService)
        {
            _carListService = carListService ?? throw new ArgumentNullException(nameof(carListService));
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
            _carReportService = carReportService ?? throw new ArgumentNullException(nameof(carReportService));
        }

        public override async Task<IMyTorrariaSectionHeaderCell> GetHeaderCell()
        {
            return new MyTorrariaSectionHeaderCell
            {
				Icon = Icon.Premium,
                Title = AppResources.Premium,
                SubTitle = AppResources.MyPremiumReports
            };
        }

        public override async Task<IList<IListItem>> GetSectionCells()
        {
            IList<IListItem> sectionCells = new List<IListItem>();

            // Offline with no valid cached premium list means there is nothing to fetch, so the
            // empty state is returned directly.
            if (!ConnectivityService.IsConnected && !_cache.IsValidCache(Config.PremiumListCacheKey))
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            _premiumCarList = await _carListService.GetPremiumCarList(false, false);

            // A null list, null Cars or zero count all lead to the same empty state.
            if (_premiumCarList == null || _premiumCarList.Cars == null || _premiumCarList.Cars.Count == 0)
            {
                sectionCells.Add(GetEmptyStateCell());
                return sectionCells;
            }

            // With 5 cars this adds 3 car cells and then the more button. With exactly 3 cars it
            // adds 3 cells and no button.
            foreach (Car car in _premiumCarList.Cars.Take(3))
            {
                // Each command captures the car of its own iteration, so every cell opens its own
                // report.
                sectionCells.Add(new MyTorrariaSectionCarCell(car, new MvxAsyncCommand(async () => await ViewCarReport(car))));
            }

            if (_premiumCarList.Cars.Count > 3)
            {
                sectionCells.Add(new SecondaryButtonCell(AppResources.MorePremiums, new MvxAsyncCommand(ViewMorePremiums)));
            }

            return sectionCells;
        }

        private async Task ViewCarReport(Car car)
        {
            await _carReportService.NavigateToCarReport(car.LicensePlateNumber, false);
        }

        private async Task ViewMorePremiums()
        {
            // Passes the whole stored list, not only the three cars shown in the section.
            await NavigationService.Navigate<CarListViewModel, CarList>(_premiumCarList);
        }

        private MyTorrariaSectionEmptyStateCell GetEmptyStateCell()
        {
            // The empty-state button is given a null command.
            return GetEmptyStateCell(
                AppResources.YouHaveNoPremiumReports,
                AppResources.PurchaseYourFirstPremiumReport,
                AppResources.Search,
                null);
        }

        public override async Task OnCacheKeyUpdated(string e)
        {
            // There is no return here, so the language check below still runs for this key.
            if (e == Config.PremiumListCacheKey)
            {
                await SetSectionCells();
            }

            if (e == Config.CurrentLanguageCacheKey)
            {
                await SetViewCells();
                return;
            }

        }
    }
}
