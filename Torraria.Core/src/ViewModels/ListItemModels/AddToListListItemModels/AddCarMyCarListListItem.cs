/*
 * Models the "my car" entry of an add-to-list picker for a Car, shown with the car icon and
 * matching cars by licence plate number.
 */
namespace Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Torraria.Core.Localization.Translations;
    using Torraria.Domain.Models;
    using Torraria.Domain.Models.CarReports;
    using Torraria.Services.Services.Contracts;

    internal class AddCarMyCarListListItem : AddToListListItemModel<Car>
    {
        public AddCarMyCarListListItem(IList<Car> myCars, Car car) : base(AppResources.MyCar, car, myCars) { }

        public override Icon Icon => Icon.Car;

        public override async Task<bool> Save(IMyCarService myCarService)
        {
            return false;
        }

        /// <summary>
        /// The base constructor calls this before this class's constructor body runs, so it reads
        /// only its arguments; a null on either side counts as no match, so nulls are never treated
        /// as the same car.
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
