/*
 * Shows the list of market valuation cells and starts new valuations. Initialize calls Refresh,
 * which rebuilds the whole cell list through MarketValuationsListFactory from the car list, market
 * valuation and navigation services. The new-valuation command first opens a car report picker.
 * Only when that picker returns a car report does it open the valuation screen for that car's
 * license plate.
 */
using Torraria.Core.Factories;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.MarketValuation
{
    public class MarketValuationsViewModel : NavigationViewModel
    {
        #region Private properties

        private readonly ICarListService _carListService;
        private readonly IMarketValuationService _marketValuationService;

        private IList<IMarketValuationListItemModel> marketValuationCells;

        #endregion

        #region ctor

        public MarketValuationsViewModel(IMvxLogProvider mvxLogProvider,
                                         IMvxNavigationService mvxNavigationService,
                                         IMarketValuationService marketValuationService,
                                         ICarListService carListService) : base(mvxLogProvider, mvxNavigationService)
        {
            _marketValuationService = marketValuationService;
            _carListService = carListService;

            NewMarketValuationCommand = new MvxAsyncCommand(NewMarketValuation);
        }

        #endregion

        #region Public properties

        public IList<IMarketValuationListItemModel> MarketValuationCells
        {
            get => marketValuationCells;
            private set
            {
                // Skips raising PropertyChanged when the assigned value equals the current one, so
                // bound views only rebind on a real change.
                if (Equals(MarketValuationCells, value)) return;
                marketValuationCells = value;
                RaisePropertyChanged(() => MarketValuationCells);
            }
        }

        public IMvxAsyncCommand NewMarketValuationCommand { get; }

        #endregion

        public override async Task Initialize()
        {
            // The first load uses the default refreshCache value of false.
            await Refresh();
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // Replaces the whole cell list with the factory result; refreshCache is only passed
            // through to the factory.
            MarketValuationCells = await MarketValuationsListFactory.CreateMarketValuationListItemModels(_carListService,
                                                                                                         _marketValuationService,
                                                                                                         NavigationService,
                                                                                                         refreshCache);
        }

        /// <summary>
        /// Navigates to <see cref="GetCarReportViewModel"/> to first resolve a car report.
        /// </summary>
        /// <returns>The task to be awaited.</returns>
        private async Task NewMarketValuation()
        {
            var carResult = await NavigationService.Navigate<GetCarReportViewModel, string, Domain.Models.CarReports.CarReport>(null);
            // A null result means the picker closed without a car report, so no valuation screen
            // opens.
            if (carResult == null) return;

            // The tuple pairs the chosen car's license plate with a null Guid and is passed as
            // MarketValuationViewModel's navigation parameter.
            await NavigationService.Navigate<MarketValuationViewModel, System.Tuple<string, System.Guid?>>(new System.Tuple<string, System.Guid?>(carResult.Car.LicensePlateNumber, null));
        }
    }
}
