/*
 * Builds the list items for completed kilometer checks, newest first. Each item is paired with the
 * car in the history list that has the same license plate. If any check has no car with its plate
 * in the history, the history is fetched again with a forced refresh. Checks that still have no
 * match are then dropped, so every item that is returned has a car.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Factories
{
    public static class KilometerChecksListFactory
    {
        public static async Task<IList<IKilometerCheckListItemModel>> CreateKmCheckListItemModels(
            ICarListService carListService, IKilometerCheckService kilometerCheckService, bool refreshCache)
        {
            var kmChecks = await kilometerCheckService.GetCompletedKilometerChecks(refreshCache);
            // If there are no checks, the method returns early, before the history is fetched.
            if (kmChecks == null || !kmChecks.Any())
            {
                return new List<IKilometerCheckListItemModel>();
            }

            var history = await carListService.GetHistoryCarList(refreshCache, false);
            // A check with no matching plate triggers a second fetch, with refresh set to true,
            // even when the caller asked for cached data.
            if (kmChecks.Any(tco => !history.Cars.Any(h => h.LicensePlateNumber == tco.LicensePlateNumber)))
            {
                history = await carListService.GetHistoryCarList(true, false);
            }

            // Suppose three checks remain and one plate is still missing after the refresh. Only
            // the two checks whose plates match are kept.
            if (kmChecks.Any(tco => !history.Cars.Any(h => h.LicensePlateNumber == tco.LicensePlateNumber)))
            {
                kmChecks = kmChecks.Where(tco => history.Cars.Any(h => h.LicensePlateNumber == tco.LicensePlateNumber));
            }

            // Items are sorted by DateRequested in descending order. Each item takes the first
            // history car with the same plate.
            var kmCheckListItems =
                kmChecks
                .OrderByDescending(tco => tco.DateRequested)
                .Select(kmc =>
                    new KilometerCheckListItemModel(kmc, history.Cars.FirstOrDefault(c => c.LicensePlateNumber == kmc.LicensePlateNumber)))
                .OfType<IKilometerCheckListItemModel>().ToList();
            return kmCheckListItems;
        }
    }
}
