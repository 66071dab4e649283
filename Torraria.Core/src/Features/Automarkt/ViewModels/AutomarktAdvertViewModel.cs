/*
 * Shows a single used-car advertisement. Prepare takes the vehicle id from navigation. Initialize
 * loads the advertisement through the automarkt service, copies its fields into formatted,
 * change-notifying string properties, and then initializes the embedded vehicle-actions view model
 * with the plate number. The loaded advertisement is kept in a field that the commands read later:
 * two open a text-detail page, one opens an email form, one calls the seller through the service,
 * one opens the finance link in an external browser, and one opens the car report by plate. If
 * loading fails, the view closes itself instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Features.Automarkt.ViewModels.AutomarktAdvertEmailSeller;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Common;
using Torraria.Core.ViewModels.ViewModels;
using Torraria.Domain;
using Torraria.Services.Features.Automarkt.Service;
using Torraria.Services.Features.Common.Services;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Xamarin.Essentials;

namespace Torraria.Core.Features.Automarkt.ViewModels
{
    public sealed class AutomarktAdvertViewModel : NavigationViewModel<AutomarktAdvertViewModelParameter>
    {
        /// <summary>
        /// Child view model exposed for binding; it is initialized only after the advertisement has
        /// loaded, because it needs the plate number.
        /// </summary>
        public IVehicleActionsViewModel VehicleActionsViewModel { get; }
        private readonly IAutomarktService _automarktService;
        private readonly IBrowserService _browserService;
        private readonly ICarReportNavigationService _carReportNavigationService;
        /// <summary>
        /// Assigned in Initialize after a successful load, and read by every command handler and by
        /// InitializeAdvertProperties.
        /// </summary>
        private Torraria.Domain.Models.Automarkt.AutomarktAdvertisement _automarktAdvert;
        /// <summary>
        /// Set in Prepare and never null afterwards, since a null id becomes an empty string;
        /// Initialize uses it to fetch the advertisement.
        /// </summary>
        private string _automarktVehicleId;
        private IList<string> _advertPhotoUrls;

        public AutomarktAdvertViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IAutomarktService automarktService,
            IVehicleActionsViewModel vehicleActionsViewModel,
            ICarReportNavigationService carReportNavigationService,
            IBrowserService browserService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            VehicleActionsViewModel = vehicleActionsViewModel;

            _automarktService = automarktService;
            _carReportNavigationService = carReportNavigationService;
            _browserService = browserService;

            // Each command wraps one of the private handlers below, so the view can bind to a
            // command while the work stays in this class.
            FullReportCommand = new MvxAsyncCommand(OpenFullReport);
            ViewVehicleDescriptionCommand = new MvxAsyncCommand(ViewVehicleDescription);
            AccessoriesCommand = new MvxAsyncCommand(ViewAccessories);
            CallSellerCommand = new MvxAsyncCommand(CallSeller);
            EmailSellerCommand = new MvxAsyncCommand(EmailSeller);
            FinanceThisCarCommand = new MvxAsyncCommand(FinanceThisCar);

            // Title stays empty until InitializeAdvertProperties sets it to "make model - price".
            Title = string.Empty;
        }

        public IList<string> AdvertPhotoUrls
        {
            get => _advertPhotoUrls;
            private set
            {
                // For a list, Equals compares references, so the fresh list built by ToList in
                // InitializeAdvertProperties raises a change notification even when the URLs are
                // the same.
                if (Equals(_advertPhotoUrls, value))
                {
                    return;
                }

                _advertPhotoUrls = value;
                RaisePropertyChanged(() => AdvertPhotoUrls);
            }
        }

        string _makeAndModel;
        public string MakeAndModel
        {
            get => _makeAndModel;
            private set
            {
                // Ordinal comparison means only an actual text change raises PropertyChanged; the
                // setters are private, so only InitializeAdvertProperties writes these values.
                if (string.Equals(_makeAndModel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _makeAndModel = value;
                RaisePropertyChanged(() => MakeAndModel);
            }
        }

        string _edition;
        public string Edition
        {
            get => _edition;
            private set
            {
                if (string.Equals(_edition, value, StringComparison.Ordinal))
                {
                    return;
                }

                _edition = value;
                RaisePropertyChanged(() => Edition);
            }
        }

        string _licensePlateNumber;
        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            private set
            {
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        string _price;
        public string Price
        {
            get => _price;
            private set
            {
                if (string.Equals(_price, value, StringComparison.Ordinal))
                {
                    return;
                }

                _price = value;
                RaisePropertyChanged(() => Price);
            }
        }

        string _mileage;
        public string Mileage
        {
            get => _mileage;
            private set
            {
                if (string.Equals(_mileage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _mileage = value;
                RaisePropertyChanged(() => Mileage);
            }
        }

        string _transmission;
        public string Transmission
        {
            get => _transmission;
            private set
            {
                if (string.Equals(_transmission, value, StringComparison.Ordinal))
                {
                    return;
                }

                _transmission = value;
                RaisePropertyChanged(() => Transmission);
            }
        }

        /// <summary>
        /// Labels read the localized resource on every get, so they need no backing field or change
        /// notification.
        /// </summary>
        public string MileageLabel => AppResources.Mileage;

        public string TransmissionLabel => AppResources.Transmission;

        public string FuelLabel => AppResources.Fuel;

        public string ConstructionYearLabel => AppResources.ConstructionYear;

        public string GoogleAdUnitId => "ca-app-pub-0000000000000000/0000000000";

        string _fuel;
        public string Fuel
        {
            get => _fuel;
            private set
            {
                if (string.Equals(_fuel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _fuel = value;
                RaisePropertyChanged(() => Fuel);
            }
        }

        string _constructionDate;
        public string ConstructionDate
        {
            get => _constructionDate;
            private set
            {
                if (string.Equals(_constructionDate, value, StringComparison.Ordinal))
                {
                    return;
                }

                _constructionDate = value;
                RaisePropertyChanged(() => ConstructionDate);
            }
        }

        public string PowerLabel => AppResources.Power;

        string _power;
        public string Power
        {
            get => _power;
            private set
            {
                if (string.Equals(_power, value, StringComparison.Ordinal))
                {
                    return;
                }

                _power = value;
                RaisePropertyChanged(() => Power);
            }
        }

        string _dealer;
        public string Dealer
        {
            get => _dealer;
            private set
            {
                if (string.Equals(_dealer, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dealer = value;
                RaisePropertyChanged(() => Dealer);
            }
        }

        public string DealerLabel => AppResources.Dealer;

        public string FullReportLabel => AppResources.FullReport;

        public IMvxAsyncCommand FullReportCommand { get; }

        public string SellersDescriptionLabel => AppResources.SellersDescription;

        string _sellersDescription;
        public string SellersDescription
        {
            get => _sellersDescription;
            private set
            {
                if (string.Equals(_sellersDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sellersDescription = value;
                RaisePropertyChanged(() => SellersDescription);
            }
        }

        public MvxAsyncCommand ViewVehicleDescriptionCommand { get; }

        public string OptionsAndAccessoriesLabel => AppResources.OptionsAndAccessories;

        public IMvxAsyncCommand AccessoriesCommand { get; }

        public string CallLabel => AppResources.CallSeller;

        public string EmailLabel => AppResources.Email;

        /// <summary>
        /// Unlike the other labels, the finance button text comes from the advertisement rather
        /// than from the resources.
        /// </summary>
        string _financeThisCarLabel;
        public string FinanceThisCarLabel
        {
            get => _financeThisCarLabel;
            private set
            {
                if (string.Equals(_financeThisCarLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _financeThisCarLabel = value;
                RaisePropertyChanged(() => FinanceThisCarLabel);
            }
        }

        string _financeThisCarUrl;
        public string FinanceThisCarUrl
        {
            get => _financeThisCarUrl;
            private set
            {
                if (string.Equals(_financeThisCarUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _financeThisCarUrl = value;
                RaisePropertyChanged(() => FinanceThisCarUrl);
            }
        }

        public IMvxAsyncCommand CallSellerCommand { get; }

        public IMvxAsyncCommand EmailSellerCommand { get; }

        public IMvxAsyncCommand FinanceThisCarCommand { get; }

        #region Methods

        /// <summary>
        /// Passes the whole loaded advertisement to the email page, not just its id, so that page
        /// does not fetch it again.
        /// </summary>
        private async Task EmailSeller()
        {
            var automarktAdvertEmailSellerParameter = new AutomarktAdvertEmailSellerParameter { AutomarktAdvertisement = _automarktAdvert };

            await NavigationService.Navigate<AutomarktAdvertEmailSellerViewModel, AutomarktAdvertEmailSellerParameter>(automarktAdvertEmailSellerParameter);
        }

        private Task CallSeller()
        {
            // The service does all the work, using the advertisement loaded in Initialize.
            return _automarktService.CallSeller(_automarktAdvert);
        }

        private Task FinanceThisCar()
        {
            // Opens the advertisement's FinanceUrl in the device's external browser instead of
            // inside the app.
            return _browserService.Open(FinanceThisCarUrl, BrowserLaunchMode.External);
        }

        private Task ViewAccessories()
        {
            // Each list is joined with a comma and a newline so every item sits on its own line;
            // for example, "ABS" and "Airco" become "ABS,\nAirco", with no trailing comma.
            var basicOptions = string.Join(",\n", _automarktAdvert.BasicOptions);
            var accessories = string.Join(",\n", _automarktAdvert.Accessories);
            var standardFeatures = string.Join(",\n", _automarktAdvert.StandardFeatures);

            // Maps section heading to section text; the detail page gets the advert Title as its
            // own heading.
            var viewDetails = new Dictionary<string, string>
            {
                { AppResources.BasicOptions, basicOptions },
                { AppResources.Accessories, accessories },
                { AppResources.StandardFeatures, standardFeatures }
            };

            // Accessories and the description both reuse the same section-cells page, and differ
            // only in the dictionary they pass.
            return NavigationService.Navigate<SectionCellsViewModel, TextDetailViewModelParameter>(new TextDetailViewModelParameter(Title, viewDetails));
        }

        private Task OpenFullReport()
        {
            // Opens the report for the plate number taken from the advertisement; the second
            // argument is passed as false.
            return _carReportNavigationService.NavigateToCarReport(LicensePlateNumber, false);
        }

        public override void Prepare(AutomarktAdvertViewModelParameter parameter)
        {
            // MvvmCross calls Prepare before Initialize, so the id is in place when the load
            // starts.
            _automarktVehicleId = parameter.AutomarktVehicleId ?? string.Empty;
        }

        public override async Task Initialize()
        {
            // The second argument is passed as false.
            var automarktAdvertResult = await _automarktService.GetAutomarktAdvertisement(_automarktVehicleId, false);

            // On failure the view closes and returns, so neither the properties nor
            // VehicleActionsViewModel are set up.
            if (automarktAdvertResult.IsFailure)
            {
                await CloseView();
                return;
            }

            _automarktAdvert = automarktAdvertResult.Value.AutomarktAdvertisement;

            InitializeAdvertProperties();

            // Runs after InitializeAdvertProperties because it needs LicensePlateNumber, which is
            // only assigned there.
            await VehicleActionsViewModel.Initialize(new VehicleActionsViewModelParameter(LicensePlateNumber));
        }

        private void InitializeAdvertProperties()
        {
            // The null-conditional keeps a missing photo collection as null instead of throwing;
            // otherwise the URLs are copied into a new list.
            AdvertPhotoUrls = _automarktAdvert.PhotoUrls?.ToList();
            // String concatenation treats a null part as empty; for example, "Volvo" and "V60"
            // give "Volvo V60".
            MakeAndModel = _automarktAdvert.Make + " " + _automarktAdvert.Model;
            Edition = _automarktAdvert.Edition;
            LicensePlateNumber = _automarktAdvert.LicensePlateNumber;
            // The showroom price wins when present, and the trade price is only the fallback.
            Price = (_automarktAdvert.ShowroomPrice ?? _automarktAdvert.TradePrice).ToDisplayInEuros(false);
            Mileage = _automarktAdvert.OdometerReading.ToDisplayInKilometers();
            Transmission = _automarktAdvert.Gearing;
            // The month is zero-padded to two digits, and a missing month becomes 0: month 3 with
            // year 2015 gives "03/2015", and no month gives "00/2015".
            ConstructionDate = $"{_automarktAdvert.ConstructionMonth.GetValueOrDefault():D2}/{_automarktAdvert.ConstructionYear}";
            Fuel = _automarktAdvert.Fuel;
            Dealer = _automarktAdvert.Name;
            Power = _automarktAdvert.Power.ToDisplayInKwAndHp();
            // Shows the service's trimmed description in the summary, or the localized "no
            // description" text when the service returns null; ViewVehicleDescription shows the
            // full untrimmed FreeText instead.
            SellersDescription = _automarktService.GetTrimmedVehicleDescription(_automarktAdvert) ?? AppResources.NoVehicleDescriptionAvailable;
            // Must come after MakeAndModel and Price because it reads their new values; for
            // example, "Volvo V60" with price text P gives "Volvo V60 - P".
            Title = $"{MakeAndModel} - {Price}";
            FinanceThisCarLabel = _automarktAdvert.FinanceButtonText;
            FinanceThisCarUrl = _automarktAdvert.FinanceUrl;
        }

        private Task ViewVehicleDescription()
        {
            // Uses the raw FreeText, not the trimmed summary shown on the main page.
            var viewDetails = new Dictionary<string, string>
            {
                { AppResources.SellersDescription, _automarktAdvert.FreeText }
            };

            return NavigationService.Navigate<SectionCellsViewModel, TextDetailViewModelParameter>(new TextDetailViewModelParameter(Title, viewDetails));
        }

        #endregion
    }
}
