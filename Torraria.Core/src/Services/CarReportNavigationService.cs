/*
 * Opens the report for a license plate. It picks between a cached lookup and a fresh search, shows
 * a matching loading message, fetches the report through the car service and navigates to the
 * report screen with it. After that screen closes, its result may ask for a switch to an app tab,
 * which the platform then performs.
 */
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.CarReports;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Services.Services.Contracts;
using MvvmCross.Navigation;

namespace Torraria.Core.Services
{
    public class CarReportNavigationService : ICarReportNavigationService
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly ICarService _carService;
        private readonly IUserDialogService _userDialogService;
        private readonly IAppPlatform _appPlatform;

        public CarReportNavigationService(
            IMvxNavigationService mvxNavigationService,
            ICarService carService,
            IUserDialogService userDialogService,
            IAppPlatform appPlatform)
        {
            _mvxNavigationService = mvxNavigationService;
            _carService = carService;
            _userDialogService = userDialogService;
            _appPlatform = appPlatform;
        }

        public async Task<bool> NavigateToCarReport(string licensePlateNumber, bool refresh = false)
        {
            // The cache is used only when refresh is false and a report for this plate is cached.
            // Otherwise the cached entry is dropped first, so GetCarReport below has to search
            // anew.
            if (!refresh &&
                _carService.CarReportIsCached(licensePlateNumber))
            {
                _userDialogService.ShowLoading(AppResources.Loading);
                await Task.Delay(10);
            }
            else
            {
                _carService.RemoveCarReportCache(licensePlateNumber);
                _userDialogService.ShowLoading(AppResources.Searching);
            }

            var carReport = await _carService.GetCarReport(licensePlateNumber);
            // Loading is hidden here only when no report came back; the false return tells the
            // caller that nothing was opened.
            if (carReport == null) { _userDialogService.HideLoading(); return false; }

            var carReportViewModelParameter = new CarReportViewModelParameter(carReport);
            // With MvvmCross, this await completes once the report screen closes, returning its
            // result, which may be null.
            var result = await _mvxNavigationService.Navigate<CarReportViewModel, CarReportViewModelParameter,
                CarReportViewModelResult>(carReportViewModelParameter);

            if (result?.NavigateToTab != null)
            {
                await _appPlatform.NavigateToTab(result.NavigateToTab.Value);
            }

            return true;
        }
    }
}
