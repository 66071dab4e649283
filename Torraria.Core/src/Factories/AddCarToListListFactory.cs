/*
 * Builds the rows for the add-car-to-list picker. A create-list row comes first, followed by one
 * row for each custom car list that the car list service returns. Each of those rows is paired
 * with the given car. The method awaits both services in turn, so the rows can only be built
 * asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.ViewModels.ListItemModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using Torraria.Domain.Models.CarReports.Cells;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Xamarin.Essentials;

namespace Torraria.Core.Factories
{
    public static class AddCarToListListFactory
    {
        public static async Task<IEnumerable<IListItem>> GenerateAddCarToListList(
            ICarListService carListService, IMyCarService myCarService, Car car)
        {
            var myCars = await myCarService.GetMyCarList(refresh: false, failSilently: false);

            if (myCars == null)
            {
                myCars = new List<MyCar>();
            }
            // The create-list row is added before any custom list, so it stays at index 0 of the
            // result.
            var AddCarToListListItems = new List<IListItem>
                {
                    new CreateListListItem()
                };

            var customlists = await carListService.GetCustomCarLists(false, false);

            // Custom lists keep the order the service returns them in, and every one of them gets
            // its own row bound to the same car.
            foreach (var list in customlists)
            {
                AddCarToListListItems.Add(new AddCarToFavouriteListListItem(list, car));
            }
            return AddCarToListListItems;
        }
    }
}
