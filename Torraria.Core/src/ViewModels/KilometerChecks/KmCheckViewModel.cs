/*
 * Runs an odometer check for one car. MvvmCross calls Prepare first, which takes a KilometerCheck
 * from the parameter and fills the result fields at once if that check was already performed.
 * Initialize then closes the screen when no plate number was set; otherwise it loads the car
 * report for the image and logs a product-viewed analytics event. The user picks a reading from a
 * fixed list of multiples of 5000 and a unit through picker screens. CheckKm confirms the input,
 * sends the user through checkout when no pending check exists, fetches the result and shows it
 * through KilometerCheckComplete.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Domain.Models;
using Torraria.Dto;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.ViewModels.KilometerChecks
{
    public class KmCheckViewModel : NavigationViewModel<KmCheckViewModelParameter, KmCheckViewModelResult>
    {
        #region Fields

        private readonly ICarService _carService;
        private readonly IKilometerCheckService _kilometerCheckService;
        private readonly IUserDialogService _userDialogService;
        private readonly IProductsService _productsService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Used as the unit label in the picker and as the value CheckKm compares against to choose
        /// the kilometre unit for the request; any other selection is sent as miles.
        /// </summary>
        private readonly string KilometerShort = "KM";
        /// <summary>
        /// Localized miles label, also shown by KilometerCheckComplete for any stored unit that is
        /// not kilometres.
        /// </summary>
        private readonly string Miles = AppResources.Miles;
        /// <summary>
        /// The check on screen: set from the parameter in Prepare and replaced by the fetched
        /// result in CheckKm, whose final refetch condition reads it.
        /// </summary>
        private KilometerCheck _kilometerCheck;
        private string _licensePlateNumber;
        /// <summary>
        /// Picker text such as "15000"; it is parsed to an int only inside CheckKm.
        /// </summary>
        private string _distanceSelectedOption;
        private IList<string> _distanceOptions;
        private string[] _distanceTypes;
        private string _selectedDistanceType;
        private string _carImageUrl;
        private string _kmErrorMessage;
        private string _checkCompleteDistance;
        private string _checkCompleteOutcome;
        private string _checkCompleteExplanation;
        private bool _checkComplete;
        private string _dateRequested;

        #endregion

        #region Properties

        public string LicensePlateNumber
        {
            get => _licensePlateNumber;
            set
            {
                if (string.Equals(_licensePlateNumber, value, StringComparison.Ordinal))
                    return;
                _licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        public string DistanceSelectedOption
        {
            get => _distanceSelectedOption;
            set
            {
                if (string.Equals(_distanceSelectedOption, value, StringComparison.Ordinal))
                    return;
                _distanceSelectedOption = value;
                RaisePropertyChanged(() => DistanceSelectedOption);
            }
        }

        public IList<string> DistanceOptions
        {
            get => _distanceOptions;
            set
            {
                if (Equals(DistanceOptions, value))
                    return;
                _distanceOptions = value;
                RaisePropertyChanged(() => DistanceOptions);
            }
        }

        public string[] DistanceTypes
        {
            get => _distanceTypes;
            set
            {
                if (Equals(DistanceTypes, value))
                    return;
                _distanceTypes = value;
                RaisePropertyChanged(() => DistanceTypes);
            }
        }

        public IMvxAsyncCommand CheckKmCommand { get; }

        public string SelectedDistanceType
        {
            get => _selectedDistanceType;
            set
            {
                if (string.Equals(_selectedDistanceType, value, StringComparison.Ordinal))
                    return;
                _selectedDistanceType = value;
                RaisePropertyChanged(() => SelectedDistanceType);
            }
        }

        public string CarImageUrl
        {
            get => _carImageUrl;
            set
            {
                if (string.Equals(_carImageUrl, value, StringComparison.Ordinal))
                    return;
                _carImageUrl = value;
                RaisePropertyChanged(() => CarImageUrl);
            }
        }

        public string KmErrorMessage
        {
            get => _kmErrorMessage;
            set
            {
                if (string.Equals(_kmErrorMessage, value, StringComparison.Ordinal))
                    return;
                _kmErrorMessage = value;
                RaisePropertyChanged(() => KmErrorMessage);
            }
        }

        public IMvxAsyncCommand ChangeDistanceTypeCommand { get; }
        public IMvxAsyncCommand ChangeDistanceCommand { get; }

        public string CheckLabel => AppResources.Check;
        public string CertaintyAboutTheMileageLabel => AppResources.CertaintyAboutTheMileage;
        public string ExtraKnowledgeDuringNegotiationsLabel => AppResources.ExtraKnowledgeDuringNegotiations;
        public string NotForNewlyImportedCarsLabel => AppResources.NotForNewlyImportedCars;
        public string TheAuditCanHaveThreeOutcomesLabel => AppResources.TheAuditCanHaveThreeOutcomes;
        public string LogicalLabel => AppResources.Logical + ": " + AppResources.LogicalDescription;
        public string IllogicalLabel => AppResources.Illogical + ": " + AppResources.IllogicalDescription;
        public string NoResultLabel => AppResources.NoResult + ": " + AppResources.NoResultDescription;
        /// <summary>
        /// Placeholder text only; it is not among DistanceOptions, which start at 5000.
        /// </summary>
        public string KmHint => "1000";

        public string CheckCompleteDistance
        {
            get => _checkCompleteDistance;
            set
            {
                if (string.Equals(_checkCompleteDistance, value, StringComparison.Ordinal))
                    return;
                _checkCompleteDistance = value;
                RaisePropertyChanged(() => CheckCompleteDistance);
            }
        }

        public string CheckCompleteOutcome
        {
            get => _checkCompleteOutcome;
            set
            {
                if (string.Equals(_checkCompleteOutcome, value, StringComparison.Ordinal))
                    return;
                _checkCompleteOutcome = value;
                RaisePropertyChanged(() => CheckCompleteOutcome);
            }
        }

        public string CheckCompleteExplanation
        {
            get => _checkCompleteExplanation;
            set
            {
                if (string.Equals(_checkCompleteExplanation, value, StringComparison.Ordinal))
                    return;
                _checkCompleteExplanation = value;
                RaisePropertyChanged(() => CheckCompleteExplanation);
            }
        }

        /// <summary>
        /// Backing field for IsLogicalOutcome; assigning it directly raises neither of that
        /// setter's two change notifications.
        /// </summary>
        public bool _isLogicalOutcome;

        /// <summary>
        /// Checkmark for a logical verdict and dash otherwise; it has no setter, so
        /// IsLogicalOutcome's setter raises its change notification.
        /// </summary>
        public TorrariaIcon IsLogicalOutcomeIcon => IsLogicalOutcome ? TorrariaIcon.Checkmark : TorrariaIcon.Dash;

        public bool CheckComplete
        {
            get => _checkComplete;
            set
            {
                if (_checkComplete == value)
                    return;
                _checkComplete = value;
                RaisePropertyChanged(() => CheckComplete);
            }
        }

        public string DateRequested
        {
            get => _dateRequested;
            set
            {
                if (string.Equals(_dateRequested, value, StringComparison.Ordinal))
                    return;
                _dateRequested = value;
                RaisePropertyChanged(() => DateRequested);
            }
        }

        public bool IsLogicalOutcome
        {
            get => _isLogicalOutcome;
            set
            {
                if (_isLogicalOutcome == value)
                    return;
                _isLogicalOutcome = value;
                RaisePropertyChanged(() => IsLogicalOutcome);
                RaisePropertyChanged(() => IsLogicalOutcomeIcon);
            }
        }

        #endregion

        public KmCheckViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            ICarService carService, IKilometerCheckService kilometerCheckService, IUserDialogService userDialogService,
            IProductsService productsService, IAnalyticsService analyticsService) : base(mvxLogProvider,
            mvxNavigationService)
        {
            _carService = carService;
            _kilometerCheckService = kilometerCheckService;
            _userDialogService = userDialogService;
            _productsService = productsService;
            _analyticsService = analyticsService;
            Title = AppResources.OdometerCheck;
            // KM is preselected, so only a distance has to be picked before a check can be
            // submitted.
            SelectedDistanceType = KilometerShort;
            DistanceTypes = new[] {KilometerShort, Miles};
            // Filled once here; nothing else in this class replaces the list.
            SetDistanceOptions();
            CheckKmCommand = new MvxAsyncCommand(CheckKm);
            ChangeDistanceTypeCommand = new MvxAsyncCommand(ChangeDistanceType);
            ChangeDistanceCommand = new MvxAsyncCommand(ChangeDistance);
        }

        public override
            void Prepare(KmCheckViewModelParameter parameter)
        {
            // With no parameter the plate stays empty, and Initialize then closes the screen.
            if (parameter == null)
                return;

            _kilometerCheck = parameter.KilometerCheck;
            LicensePlateNumber = _kilometerCheck.LicensePlateNumber;

            // An already performed check shows its stored result without a new request.
            if (_kilometerCheck.HasPerformedCheck)
            {
                KilometerCheckComplete(_kilometerCheck);
            }
        }

        public override async Task Initialize()
        {
            // Closes with an empty result, because every later step needs the plate number.
            if (string.IsNullOrEmpty(LicensePlateNumber))
            {
                await NavigationService.Close(this, new KmCheckViewModelResult());
                return;
            }

            // The car is kept in _car because the analytics event sent next includes it.
            var carReport = await _carService.GetCarReport(LicensePlateNumber, false);
            _car = carReport.Car;
            CarImageUrl = carReport.Car.ImageUrl;
            await TrackProductItemViewed();
        }

        private Car _car;

        /// <summary>
        /// Sends a view-item event carrying the kilometre-check product's name, code and price
        /// together with the car loaded in Initialize.
        /// </summary>
        private async Task TrackProductItemViewed()
        {
            var kilometerCheckProduct = await _productsService.GetKilometerCheckProduct();

            _analyticsService.TrackEvent(new ViewItemEvent(kilometerCheckProduct.Name, kilometerCheckProduct.Code,
                kilometerCheckProduct.Price, _car));
        }

        private async Task CheckKm()
        {
            // Runs before the empty check, so an empty selection shows the required-field message
            // before the early return.
            SetErrorMessage();

            if (string.IsNullOrEmpty(DistanceSelectedOption))
            {
                return;
            }

            // The title shows the reading and unit, for example "15000 KM"; answering with the
            // Change button returns without doing anything.
            var confirmConfig = new ConfirmConfig()
            {
                Title = string.Format(AppResources.ConfirmCorrectKmCheckInputs,
                    DistanceSelectedOption + " " + SelectedDistanceType),
                Message = AppResources.ConfirmCorrectKmCheckMessage,
                OkText = AppResources.Yes,
                CancelText = AppResources.Change
            };

            var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);

            if (!confirmed)
            {
                return;
            }

            // Picker values are plain digit strings, so parsing them succeeds; a failed parse ends
            // the command without a message.
            var parsed = int.TryParse(DistanceSelectedOption, out var distance);

            if (!parsed)
            {
                return;
            }

            // Read before the try block and kept, so the refetch after the finally block knows
            // whether a pending check existed before this attempt.
            var hasPendingKilometerCheck = await _kilometerCheckService.HasPendingKilometerCheck(true);

            try
            {
                _userDialogService.ShowLoading(AppResources.Loading);

                // Any unit other than KM goes into the request as miles.
                var kmCheckRequest = new KilometerCheckRequest(LicensePlateNumber, distance,
                    SelectedDistanceType == KilometerShort
                        ? KilometerCheckRequest.MetricUnitKilometer
                        : KilometerCheckRequest.MetricUnitMile);

                // With no pending check the user goes through checkout first; loading is hidden
                // beforehand so it does not sit over the checkout screen.
                if (!hasPendingKilometerCheck)
                {
                    _userDialogService.HideLoading();

                    var checkoutItem = new CheckoutItem("kilometer", LicensePlateNumber)
                    {
                        KilometerCheckRequest = kmCheckRequest
                    };

                    var result = await NavigationService.Navigate<CheckoutViewModel, CheckoutViewModelParameter,
                        CheckoutViewModelResult>(new CheckoutViewModelParameter(checkoutItem));

                    // A null result or a checkout that was not purchased ends here, and the
                    // finally block still runs.
                    if (result?.Purchased != true)
                    {
                        return;
                    }

                    _userDialogService.ShowLoading(AppResources.Loading);

                    // After a purchase the check must show up as pending before its result is
                    // requested; if it does not, nothing more is shown.
                    if (!await _kilometerCheckService.HasPendingKilometerCheck(true))
                    {
                        return;
                    }
                }

                // The same request serves both paths: a check that was already pending, or one
                // just bought.
                var kmCheck = await _kilometerCheckService.GetKilometerCheck(kmCheckRequest);

                if (kmCheck == null)
                {
                    return;
                }

                // Stored before display so the refetch condition below reads the new check.
                _kilometerCheck = kmCheck;
                KilometerCheckComplete(kmCheck);
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns, so no path
                // leaves the loading indicator showing.
                _userDialogService.HideLoading();
            }

            // refetch the checks in case of pending check to ensure pending / complete types are in order
            if (hasPendingKilometerCheck && _kilometerCheck.HasPerformedCheck)
            {
                await _kilometerCheckService.GetKilometerChecks(true, false);
            }
        }

        /// <summary>
        /// Turns a finished check into display strings: outcome with verdict, reading with unit,
        /// optional explanation, logical flag and request date.
        /// </summary>
        private void KilometerCheckComplete(KilometerCheck kmCheck)
        {
            // A null check leaves the current display unchanged.
            if (kmCheck == null)
                return;

            CheckComplete = true;
            CheckCompleteOutcome = AppResources.Outcome + ": " + kmCheck.Verdict;

            // The unit is lowercased before the comparison. For example, a reading of 15000 in
            // kilometres gives "{CounterReading}: 15000 KM", while a null or any other unit shows
            // the miles label.
            var type = kmCheck.MetricUnit?.ToLower() == KilometerCheckRequest.MetricUnitKilometer
                ? KilometerShort
                : Miles;

            CheckCompleteDistance = string.Format("{0}: {1} {2}", AppResources.CounterReading, kmCheck.Kilometers,
                type);

            // An empty explanation leaves any earlier explanation text in place, because the
            // property is only ever set here.
            if (!string.IsNullOrEmpty(kmCheck.Explanation))
            {
                CheckCompleteExplanation = AppResources.Explanation + ": " + kmCheck.Explanation;
            }

            IsLogicalOutcome = kmCheck.IsLogical;
            DateRequested = AppResources.DateRequested + ": " + (kmCheck.DateRequested).AsString();
        }

        private void SetDistanceOptions()
        {
            var list = new List<string>();

            // i runs from 1 to 199, giving 199 strings from "5000" through "995000" in steps of
            // 5000.
            for (var i = 1; i < 200; i++)
            {
                var v = i * 5000;
                list.Add((v).ToString());
            }

            DistanceOptions = list;
        }

        /// <summary>
        /// Opens the shared picker with the current unit preselected; a null selection keeps the
        /// current unit.
        /// </summary>
        private async Task ChangeDistanceType()
        {
            try
            {
                var selectItem = new SelectItem()
                {
                    ConfirmButtontext = AppResources.Okay,
                    Items = DistanceTypes,
                    SelectedItem = SelectedDistanceType,
                };

                var selection = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(
                    selectItem);
                if (selection == null)
                    return;

                SelectedDistanceType = selection.SelectedItem;
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Opens the same picker over the reading list with the current choice preselected; a null
        /// selection keeps the current value.
        /// </summary>
        private async Task ChangeDistance()
        {
            try
            {
                var selectItem = new SelectItem()
                {
                    ConfirmButtontext = AppResources.Okay,
                    Items = DistanceOptions,
                    SelectedItem = DistanceSelectedOption,
                };
                var selection = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);
                if (selection == null)
                    return;

                DistanceSelectedOption = selection.SelectedItem;
                // Recomputed after each pick, so choosing a value clears the required-field
                // message.
                SetErrorMessage();
            }
            catch (NullReferenceException)
            {
            }
        }
        
        /// <summary>
        /// An empty or null selection gives the required-field text; any other value clears the
        /// message to an empty string.
        /// </summary>
        private void SetErrorMessage()
        {
            KmErrorMessage = string.IsNullOrEmpty(DistanceSelectedOption) ? AppResources.FieldRequired : string.Empty;
        }
    }

    /// <summary>
    /// Carries no data; Initialize closes with one when no plate number is known.
    /// </summary>
    public class KmCheckViewModelResult
    {
        public KmCheckViewModelResult()
        {
        }
    }
}
