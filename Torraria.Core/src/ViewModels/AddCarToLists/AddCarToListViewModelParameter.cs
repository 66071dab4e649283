/*
 * Carries the license plate that the add-to-list screen uses to load the car report.
 */
using Torraria.Domain.Models.CarLists;

namespace Torraria.Core.ViewModels.AddCarToLists
{
    public class AddCarToListViewModelParameter
    {
		public AddCarToListViewModelParameter(string licensePlateNumber)
        {
			LicensePlateNumber = licensePlateNumber;
        }

        public string LicensePlateNumber { get; }
    }
}
