/*
 * Lookup screen that takes an initial plate as its navigation parameter and closes with the found
 * CarReport, or with null when cancelled. Typed input is kept only when it passes the partial
 * plate check, and is stored formatted in uppercase. A search needs a fully valid plate and shows
 * a loading dialog while fetching. On success it adds the car to the history cache, then closes
 * with the report.
 */
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using Torraria.Core.Services.Contracts;

namespace Torraria.Core.ViewModels
{
    public class GetCarReportViewModel : NavigationViewModel<string, CarReport>
    {
        private string _licensePlateNumber;
        private readonly ICarService _carService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IUserDialogService _userDialogService;
        private readonly ICarListService _carListService;

        public string GetCarReportLabel => AppResources.FindLicensePlate;

        public IMvxAsyncCommand SearchCarLicensePlateNumberCommand { get; }

        public IMvxAsyncCommand CancelCommand { get; }

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                    return;

                // Unlike the search tab, rejected input sets no error text; the previous value is
                // simply kept.
                if (_licensePlateService.IsPossibleValidLicensePlate(value) == LicensePlateValidity.Valid)
                {
                    _licensePlateNumber = _licensePlateService.FormatLicensePlate(value)?.ToUpper();
                }

                RaisePropertyChanged();
            }
        }

        public GetCarReportViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            ICarService carService,
            ICarListService carListService,
            ILicensePlateService licensePlateService,
            IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            _carService = carService;
            _licensePlateService = licensePlateService;
            _userDialogService = userDialogService;
            _carListService = carListService;

            SearchCarLicensePlateNumberCommand = new MvxAsyncCommand(SearchLicensePlate);
            CancelCommand = new MvxAsyncCommand(Cancel);
        }

        public override void Prepare(string parameter)
        {           
            // Routed through the setter, so an initial plate that fails the partial check leaves
            // the field as it was, null on first use.
            LicensePlateNumber = parameter;
        }

        private async Task SearchLicensePlate()
        {
            // An invalid plate produces an alert dialog rather than inline error text, and no
            // request is made.
            if (_licensePlateService.IsValidLicensePlate(LicensePlateNumber) != LicensePlateValidity.Valid)
            {
                await _userDialogService.AlertAsync(AppResources.LicensePlateErrorInvalid);
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.Searching);

                // A null report leaves the screen open with no message. Exceptions are not caught
                // here, but the loading dialog is still hidden by finally.
                var carReport = await _carService.GetCarReport(LicensePlateNumber, false);

                if (carReport != null)
                {
                    // The history cache is updated before closing, so the caller's history already
                    // includes this car.
                    _carListService.UpdateHistoryCacheWithNewCarSpot(carReport.Car);
                    await NavigationService.Close(this, carReport);
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task Cancel()
        {
            // Closing with null tells the caller that no report was chosen.
            await NavigationService.Close(this, null);
        }
    }
}
