/*
 * Lets the user add a comment to a car identified by its license plate. AddCarComment first
 * searches the cached history car list. If the car is not there, it fetches the car report under a
 * loading indicator and adds the car to the history cache. It then navigates to the comment screen
 * with the car and returns the string that screen hands back, or null for an empty plate or when
 * no car is found.
 */
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using MvvmCross.Navigation;

namespace Torraria.Core.Services
{
    public class CarCommentCoreService : ICarCommentCoreService
    {
        private readonly ICarListService _carListService;
        private readonly ICarService _carService;
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly IUserDialogService _userDialogService;

        public CarCommentCoreService(
            ICarListService carListService,
            IUserDialogService userDialogService,
            ICarService carService,
            IMvxNavigationService mvxNavigationService)
        {
            _carListService = carListService;
            _userDialogService = userDialogService;
            _carService = carService;
            _mvxNavigationService = mvxNavigationService;
        }

        public async Task<string> AddCarComment(string licensePlateNumber)
        {
            if (string.IsNullOrEmpty(licensePlateNumber))
            {
                return null;
            }

            // The null-conditional access makes a missing list or a missing Cars collection count
            // as car not found, which leads to fetching the report. Plates are matched by exact
            // string equality.
            var car = (await _carListService.GetHistoryCarList())?.Cars?.FirstOrDefault(c => c.LicensePlateNumber == licensePlateNumber);

            if (car == null)
            {
                // The finally block hides the loading indicator on every exit from the try,
                // including the early null return and any exception from the report call.
                try
                {
                    _userDialogService.ShowLoading(AppResources.Loading);

                    var result = await _carService.GetCarReport(licensePlateNumber, false);

                    if (result?.Car == null)
                    {
                        return null;
                    }

                    car = result.Car;

                    // Caching the fetched car in history lets the next call for the same plate
                    // find it locally without another report request.
                    _carListService.UpdateHistoryCacheWithNewCarSpot(result.Car);
                }
                finally
                {
                    _userDialogService.HideLoading();
                }
            }

            if (car == null)
            {
                return null;
            }

            // Awaits the comment screen's result, which becomes the value returned to the caller.
            var comment = await _mvxNavigationService.Navigate<CarCommentViewModel, Car, string>(car);

            return comment;
        }
    }
}
