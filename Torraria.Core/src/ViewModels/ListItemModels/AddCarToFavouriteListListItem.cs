/*
 * A picker row that stands for one custom favourites list and whether a given car belongs to it.
 * The base model tracks the car's membership against the list's cars. Save writes only a changed
 * state to the server, adding or removing the car through the list's Id.
 */
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels
{
    internal class AddCarToFavouriteListListItem : AddToListListItemModel<Car>
    {
        private readonly CarList _carList;

        public AddCarToFavouriteListListItem(CarList carList, Car car) : base(carList.Title, car, carList.Cars)
        {
            _carList = carList;
        }

        public override Icon Icon => Icon.FavoritesDefaultIcon;

        /// <summary>
        /// Returns false when there is no service, and true without any call when nothing changed.
        /// Otherwise it returns the result of the add or remove call.
        /// </summary>
        public override async Task<bool> Save(ICarListService carListService)
        {
            if (carListService == null)
            {
                return false;
            }

            if (!IsDirty)
            {
                return true;
            }

            // The state after the user's toggle decides the action: in the list means add, and out
            // of the list means remove.
            if (CarIsInList)
            {
                return await carListService.AddCarToCustomList(_carList.Id, Car);
            }

            return await carListService.RemoveCarFromCustomList(_carList.Id, Car);
        }

        /// <summary>
        /// Cars match by license plate. If either car is null the result is false, so two null cars
        /// do not count as equal.
        /// </summary>
        protected override bool CarLicensePlatesAreEqual(Car car1, Car car2)
        {
            if (car1 == null || car2 == null)
            {
                return false;
            }

            return car1.LicensePlateNumber == car2.LicensePlateNumber;
        }
    }
}
