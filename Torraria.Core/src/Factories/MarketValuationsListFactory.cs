/*
 * Builds the list items for market valuations, newest first. Each item is paired with the history
 * car that has the same license plate. Unlike the kilometer check list, this one does not refresh
 * the history: valuations whose plate is missing from the cached history are dropped at once. Each
 * item then gets a command that opens the valuation screen for that plate and id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuations;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Features.MarketValuation.Service;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.Factories
{
    public static class MarketValuationsListFactory
    {
        public static async Task<IList<IMarketValuationListItemModel>> CreateMarketValuationListItemModels(
            ICarListService carListService, IMarketValuationService marketValuationService,
            IMvxNavigationService mvxNavigationService, bool refreshCache)
        {
            var marketValuations = await marketValuationService.GetMarketValuations(refreshCache, false);
            // If there are no valuations, the method returns early, before the history is fetched.
            if (marketValuations == null || !marketValuations.Any())
            {
                return new List<IMarketValuationListItemModel>();
            }

            var history = await carListService.GetHistoryCarList(refreshCache, false);
            // Valuations without a matching plate are filtered out using the first history fetch
            // only.
            if (marketValuations.Any(tco => !history.Cars.Any(h => h.LicensePlateNumber == tco.LicensePlateNumber)))
            {
                marketValuations = marketValuations.Where(mv => history.Cars.Any(h => h.LicensePlateNumber == mv.LicensePlateNumber))
                                   .ToList();
            }

            // Items are sorted by DateRequestedUtc in descending order. Each item is matched to
            // the first history car with the same plate.
            var marketValuationListItems =
                marketValuations
                    .OrderByDescending(mv => mv.DateRequestedUtc)
                    .Select(mv =>
                        new MarketValuationListItemModel(mv, history.Cars.FirstOrDefault(c => c.LicensePlateNumber == mv.LicensePlateNumber)))
                    .OfType<IMarketValuationListItemModel>().ToList();

            // Each foreach iteration has its own loop variable, so each command captures its own
            // item's plate and id.
            foreach (var marketValuation in marketValuationListItems)
            {
                marketValuation.SelectedCommand = new MvxAsyncCommand(async () =>
                {
                    // The navigation parameter is a tuple of the item's license plate and its
                    // nullable id.
                    await mvxNavigationService.Navigate<MarketValuationViewModel, Tuple<string, Guid?>>(
                        new Tuple<string, Guid?>(marketValuation.LicensePlateNumber, marketValuation.Id));
                });
            }
            return marketValuationListItems;
        }
    }
}
