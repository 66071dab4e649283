/*
 * Shows the user's market valuations and starts new ones. Initialize loads the list once through
 * Refresh, which asks MarketValuationsListFactory to build the cell models from the car list and
 * valuation services and then replaces the whole list. A new valuation first asks
 * GetCarReportViewModel for a car report. Only when a report comes back does it open
 * MarketValuationViewModel with that car's license plate and a null Guid.
 */
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Services.Contracts;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Domain.Models.CarReports;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.Factories;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace Torraria.Core.ViewModels.MarketValuations
{
    public class MarketValuationsViewModel : NavigationViewModel
    {
        public IList<IMarketValuationListItemModel> MarketValuationCells
        {
            get => _marketValuationCells;
            private set
            {
                // Lists are compared with Equals, which is reference equality for list types that
                // don't override it. So a fresh list from the factory raises a change even when
                // its contents match.
                if (Equals(MarketValuationCells, value))
                {
                    return;
                }

                _marketValuationCells = value;
                RaisePropertyChanged(() => MarketValuationCells);
            }
        }

        public IMvxAsyncCommand NewMarketValuationCommand { get; }

        public MarketValuationsViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IMarketValuationService marketValuationService,
            ICarListService carListService) 
            : base(mvxLogProvider, mvxNavigationService)
        {
            _marketValuationService = marketValuationService;
            _carListService = carListService;
            NewMarketValuationCommand = new MvxAsyncCommand(NewMarketValuation);
        }

        public override async Task Initialize()
        {
            await Refresh();
        }

        /// <summary>
        /// refreshCache is passed straight to the factory, and Initialize uses the default of
        /// false.
        /// </summary>
        protected override async Task Refresh(bool refreshCache = false)
        {
            MarketValuationCells = await MarketValuationsListFactory.CreateMarketValuationListItemModels(
                _carListService, _marketValuationService, NavigationService, refreshCache);
        }

        private async Task NewMarketValuation()
        {
            // Null is passed as the string parameter. A null report ends the flow without opening
            // the valuation screen.
            var carReport = await NavigationService.Navigate<GetCarReportViewModel, string, CarReport>(null);

            if (carReport == null)
            {
                return;
            }

            await NavigationService.Navigate<MarketValuationViewModel, Tuple<string, Guid?>>(new Tuple<string, Guid?>(carReport.Car.LicensePlateNumber, null));
        }

        private readonly IMarketValuationService _marketValuationService;
        private readonly ICarListService _carListService;
        private IList<IMarketValuationListItemModel> _marketValuationCells;
    }
}
