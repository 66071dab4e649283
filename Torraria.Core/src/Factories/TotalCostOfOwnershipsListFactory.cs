/*
 * Builds total-cost-of-ownership list items, either for all calculated reports or for one license
 * plate, and pairs each item with the matching car from the history car list. The history list is
 * fetched as requested and fetched again with a forced refresh if any report's plate is missing
 * from it. Reports that still have no matching car are dropped, so every item gets a car. Items
 * are sorted with the newest request first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Factories
{
    public static class TotalCostOfOwnershipsListFactory
    {
        public static async Task<IList<ITotalCostOfOwnershipListItemModel>> CreateTcoListItemModels(
            ICarListService carListService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            bool refreshCache, string filterCarLicensePlateNumber = "")
        {
            IEnumerable<TotalCostOfOwnership> tcos;
            if (string.IsNullOrEmpty(filterCarLicensePlateNumber))
                tcos = await totalCostOfOwnershipService.GetCalculatedTotalCostOfOwnerships(refreshCache);
            else
                tcos = await totalCostOfOwnershipService.GetTotalCostOfOwnerships(filterCarLicensePlateNumber,
                    refreshCache);

            // Null or empty results return an empty list before the history car list is fetched.
            if (tcos == null || !tcos.Any()) return new List<ITotalCostOfOwnershipListItemModel>();

            var history = await carListService.GetHistoryCarList(refreshCache, false);

            // The forced refresh runs only when some report's plate is missing, so a cached list
            // that covers every report is not fetched again.
            if (tcos.Any(tco => history.Cars.All(h => h.LicensePlateNumber != tco.LicensePlateNumber)))
            {
                history = await carListService.GetHistoryCarList(true, false);
            }

            if (tcos.Any(tco => history.Cars.All(h => h.LicensePlateNumber != tco.LicensePlateNumber)))
            {
                tcos = tcos.Where(tco => history.Cars.Any(h => h.LicensePlateNumber == tco.LicensePlateNumber));
            }

            var totalCostOfOwnershipListItems = tcos
                .OrderByDescending(tco => tco.DateRequested)
                .Select(tco => new TotalCostOfOwnershipListItemModel(tco,
                    history.Cars.FirstOrDefault(c => c.LicensePlateNumber == tco.LicensePlateNumber)))
                .OfType<ITotalCostOfOwnershipListItemModel>()
                .ToList();

            return totalCostOfOwnershipListItems;
        }
    }
}
