using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuation.Localization;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Extensions;
using Torraria.Services.Features.MarketValuation.Service;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.MarketValuation
{
    /// <summary>
    /// Market Valuation Request view model. Handles requests to fair-market.
    /// </summary>
    public class MarketValuationRequestViewModel : NavigationViewModel<string, MarketValuationRequest>
    {
        #region Private member variables

        private readonly ILocalizationService _localizationService;
        private readonly IMarketValuationRequestService _marketValuationRequestService;
        private readonly IUserDialogService _userDialogService;

        private MarketValuationRequest marketValuationRequest;
        private string licensePlateNumber;
        private IMultiChoiceFormInputListItem currentMileageFormInput;
        private List<MarketValuationRequestOptionViewModel> comfortAndInteriorOptions;
        private List<MarketValuationRequestOptionViewModel> exteriorOptions;
        private List<MarketValuationRequestOptionViewModel> safetyOptions;
        private List<MarketValuationRequestOptionViewModel> particularsOptions;

        #endregion

        /// <summary>
        /// Market Valuation Request view model. Handles requests to fair-market.
        /// </summary>
        /// <param name="mvxLogProvider">The Mvx log provider.</param>
        /// <param name="mvxNavigationService">The Mvx navigation service.</param>
        public MarketValuationRequestViewModel(IMvxLogProvider mvxLogProvider,
                                               IMvxNavigationService mvxNavigationService,
                                               ILocalizationService localizationService,
                                               IMarketValuationRequestService marketValuationRequestService,
                                               IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            _localizationService = localizationService;
            _marketValuationRequestService = marketValuationRequestService;
            _userDialogService = userDialogService;

            MoreInformationCommand = new MvxAsyncCommand(ShowMarketValuationExplanation);
            ConfirmCommand = new MvxAsyncCommand(ConfirmMarketValuationRequest);
            CancelCommand = new MvxAsyncCommand(Cancel);
        }

        #region Public properties

        /// <summary>
        /// The license plate number.
        /// </summary>
        public string LicensePlateNumber
        {
            get => licensePlateNumber;
            private set
            {
                if (string.Equals(licensePlateNumber, value, System.StringComparison.Ordinal)) return;
                licensePlateNumber = value;
                RaisePropertyChanged(() => LicensePlateNumber);
            }
        }

        #region Current mileage

        /// <summary>
        /// The current mileage label.
        /// </summary>
        public string CurrentMileageLabel => MarketValuationResources.CurrentMileage;

        /// <summary>
        /// The current mileage form input model.
        /// </summary>
        public IMultiChoiceFormInputListItem CurrentMileageFormInput
        {
            get => currentMileageFormInput;
            private set
            {
                if (Equals(currentMileageFormInput, value)) return;
                currentMileageFormInput = value;
                RaisePropertyChanged(() => CurrentMileageFormInput);
            }
        }

        #endregion

        #region Comfort and Interior

        /// <summary>
        /// The comfort and interior label.
        /// </summary>
        public string ComfortAndInteriorLabel => MarketValuationResources.ComfortAndInterior;

        /// <summary>
        /// The comfort and interior options.
        /// </summary>
        public List<MarketValuationRequestOptionViewModel> ComfortAndInteriorOptions
        {
            get => comfortAndInteriorOptions;
            private set
            {
                if (Equals(ComfortAndInteriorOptions, value)) return;
                comfortAndInteriorOptions = value;
                RaisePropertyChanged(() => ComfortAndInteriorOptions);
            }
        }

        #endregion

        #region Exterior

        /// <summary>
        /// The exterior label.
        /// </summary>
        public string ExteriorLabel => MarketValuationResources.Exterior;

        /// <summary>
        /// The exterior options.
        /// </summary>
        public List<MarketValuationRequestOptionViewModel> ExteriorOptions
        {
            get => exteriorOptions;
            private set
            {
                if (Equals(ExteriorOptions, value)) return;
                exteriorOptions = value;
                RaisePropertyChanged(() => ExteriorOptions);
            }
        }

        #endregion

        #region Safety

        /// <summary>
        /// The safety label.
        /// </summary>
        public string SafetyLabel => MarketValuationResources.Safety;

        /// <summary>
        /// The safety options.
        /// </summary>
        public List<MarketValuationRequestOptionViewModel> SafetyOptions
        {
            get => safetyOptions;
            private set
            {
                if (Equals(SafetyOptions, value)) return;
                safetyOptions = value;
                RaisePropertyChanged(() => SafetyOptions);
            }
        }

        #endregion

        #region Particulars

        /// <summary>
        /// The particulars label.
        /// </summary>
        public string ParticularsLabel => MarketValuationResources.Particulars;

        /// <summary>
        /// The particulars options.
        /// </summary>
        public List<MarketValuationRequestOptionViewModel> ParticularsOptions
        {
            get => particularsOptions;
            private set
            {
                if (Equals(ParticularsOptions, value)) return;
                particularsOptions = value;
                RaisePropertyChanged(() => ParticularsOptions);
            }
        }

        #endregion

        #region More information button

        /// <summary>
        /// The more information button label.
        /// </summary>
        public string MoreInformationButtonLabel => MarketValuationResources.MoreInfo;

        /// <summary>
        /// More information button command.
        /// </summary>
        public IMvxAsyncCommand MoreInformationCommand { get; }

        #endregion

        #region Cancel button

        /// <summary>
        /// The cancel button label.
        /// </summary>
        public string CancelLabel => AppResources.Cancel;

        /// <summary>
        /// The cancel command.
        /// </summary>
        public IMvxAsyncCommand CancelCommand { get; }

        #endregion

        #region Confirm button

        /// <summary>
        /// The approve button label.
        /// </summary>
        public string ConfirmLabel => AppResources.Confirm;

        /// <summary>
        /// The approve command.
        /// </summary>
        public IMvxAsyncCommand ConfirmCommand { get; }

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Prepares the string by setting the License plate number property.
        /// </summary>
        /// <param name="parameter">The License plate number parameter.</param>
        public override void Prepare(string parameter)
        {
            // Prepare runs before Initialize, so the plate number is already set when the request
            // is looked up.
            LicensePlateNumber = parameter;
        }

        /// <summary>
        /// Initializes the view model by initializing the market valuation request options.
        /// </summary>
        /// <returns>The task to be awaited.</returns>
        public override async Task Initialize()
        {
            await InitializeMarketValuationRequestOptions();
        }

        /// <summary>
        /// Triggers when the view model appears.
        /// </summary>
        public override void ViewAppeared()
        {
            ShowHasSeenInformationPopUp();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Shows an information pop-up containing information about the market valuation request.
        /// </summary>
        private void ShowHasSeenInformationPopUp()
        {
            // The explanation is shown automatically only once. After that, the More information
            // command is the only way to see it.
            if (_marketValuationRequestService.HasSeenInformationPopUp()) return;
            
            _userDialogService.Alert(MarketValuationResources.MarketValuationRequestExplanation,
                                     MarketValuationResources.MarketValuation,
                                     AppResources.Okay);
            // The pop-up is marked as seen right after Alert is called, without waiting for it to
            // be dismissed.
            _marketValuationRequestService.SetInformationPopUpSeen();
        }

        /// <summary>
        /// Displays an alert containing more information about market valuation requests.
        /// </summary>
        private async Task ShowMarketValuationExplanation() => await _userDialogService.AlertAsync(MarketValuationResources.MarketValuationRequestExplanation,
                                                                                                   MarketValuationResources.MarketValuation,
                                                                                                   AppResources.Okay);

        /// <summary>
        /// Cancels the market valuation request.
        /// </summary>
        private async Task Cancel() => await NavigationService.Close<MarketValuationRequest>(this, null);

        /// <summary>
        /// Confirms the market valuation request and closes the view.
        /// </summary>
        private async Task ConfirmMarketValuationRequest()
        {
            // The request is cached again on confirm so the stored copy matches what the caller
            // receives, even if no option changed.
            _marketValuationRequestService.CacheMarketValuationRequest(marketValuationRequest);
            // The completed request is returned to the caller through the close result. Cancel
            // returns null instead.
            await NavigationService.Close(this, marketValuationRequest);
        }

        /// <summary>
        /// Initializes the market valuation request options.
        /// </summary>
        /// <returns>The task to initialize market valuation request options.</returns>
        private async Task InitializeMarketValuationRequestOptions()
        {
            marketValuationRequest = _marketValuationRequestService.GetMarketValuationRequest(LicensePlateNumber);
            // Each Create method finishes synchronously, so all option lists are built by the time
            // Initialize returns.
            await Task.WhenAll(SetMarketValuationRequestOptions());
        }

        /// <summary>
        /// Updates the existing <see cref="MarketValuationRequest"/>.
        /// </summary>
        /// <returns>The task to be awaited.</returns>
        private async Task UpdateMarketValuationRequest()
        {
            // Key 0 is the "Unknown" entry added to the mileage options, so choosing it clears the
            // mileage to null instead of storing zero.
            marketValuationRequest.Mileage = CurrentMileageFormInput.SelectedKey == 0
                ? default(int?)
                : (int?)CurrentMileageFormInput.SelectedKey;
            marketValuationRequest.AirConditioningSelection = GetOptionSelectionFor(VehicleOption.AirConditioning);
            marketValuationRequest.ClimateControlSelection = GetOptionSelectionFor(VehicleOption.ClimateControl);
            marketValuationRequest.LeatherUpholsterySelection = GetOptionSelectionFor(VehicleOption.LeatherUpholstery);
            marketValuationRequest.LeatherSteeringWheelSelection = GetOptionSelectionFor(VehicleOption.LeatherSteeringWheel);
            marketValuationRequest.NavigationSelection = GetOptionSelectionFor(VehicleOption.Navigation);
            marketValuationRequest.SeatHeightAdjustableSelection = GetOptionSelectionFor(VehicleOption.SeatHeightAdjustable);
            marketValuationRequest.HeatedSeatSelection = GetOptionSelectionFor(VehicleOption.HeatedSeat);
            marketValuationRequest.CentralDoorLockSelection = GetOptionSelectionFor(VehicleOption.CentralDoorLock);
            marketValuationRequest.AlloyWheelsSelection = GetOptionSelectionFor(VehicleOption.AlloyWheels);
            marketValuationRequest.PanoramaRoofSelection = GetOptionSelectionFor(VehicleOption.PanoramaRoof);
            marketValuationRequest.TowBarSelection = GetOptionSelectionFor(VehicleOption.TowBar);
            marketValuationRequest.XenonHeadLightsSelection = GetOptionSelectionFor(VehicleOption.XenonHeadLights);
            marketValuationRequest.AlarmSelection = GetOptionSelectionFor(VehicleOption.Alarm);
            marketValuationRequest.CruiseControlSelection = GetOptionSelectionFor(VehicleOption.CruiseControl);
            marketValuationRequest.ParkingSensorsSelection = GetOptionSelectionFor(VehicleOption.ParkingSensors);
            marketValuationRequest.NapSelection = GetOptionSelectionFor(VehicleOption.Nap);
            marketValuationRequest.MarginCarSelection = GetOptionSelectionFor(VehicleOption.MarginCar);
            marketValuationRequest.MaintenanceBookletSelection = GetOptionSelectionFor(VehicleOption.MaintenanceBooklet);

            // The request is cached before the options are rebuilt, because the rebuild reads the
            // request back from the service by plate number.
            _marketValuationRequestService.CacheMarketValuationRequest(marketValuationRequest);
            // Rebuilding every option view model from the stored request keeps each displayed
            // selection in step with what was cached.
            await InitializeMarketValuationRequestOptions();
        }

        /// <summary>
        /// Gets the option selection for the options view model that corresponds to the specified vehicle option.
        /// </summary>
        /// <param name="vehicleOption">The specified vehicle option.</param>
        /// <returns>The option selection for the options view model that corresponds to the specified vehicle option.</returns>
        private MarketValuationRequestOptionSelection GetOptionSelectionFor(VehicleOption vehicleOption)
        {
            var optionViewModel = GetRequestOptionViewModel(vehicleOption);
            return optionViewModel?.Selection ?? MarketValuationRequestOptionSelection.Unknown;
        }

        /// <summary>
        /// Sets the market valuation request options.
        /// </summary>
        /// <returns>The task to be awaited.</returns>
        private Task SetMarketValuationRequestOptions() => Task.WhenAll(CreateCurrentKilometersFormInput(),
                                                                        CreateComfortAndInteriorOptions(),
                                                                        CreateExteriorOptions(),
                                                                        CreateSafetyOptions(),
                                                                        CreateParticularsOptions());

        /// <summary>
        /// Creates a <see cref="CurrentMileageFormInput"/>.
        /// </summary>
        private Task CreateCurrentKilometersFormInput()
        {
            var options = _marketValuationRequestService.GetCurrentMileageOptions();
            var optionsStringDictionary = new Dictionary<double, string> { { 0, AppResources.Unknown } };
            // Keys are the mileage values as doubles so they sit beside the 0 "Unknown" key. A
            // mileage option of 0 would collide with that key and make AddRange fail, depending on
            // how AddRange handles duplicates.
            var optionsDictionary = options.ToDictionary(m => (double)m, m => m.ToDisplayInKilometers());
            optionsStringDictionary.AddRange(optionsDictionary);

            // The lookup uses optionsDictionary, which has no "Unknown" entry. A stored mileage
            // that is not among the current options throws KeyNotFoundException.
            var selectedOption = marketValuationRequest.Mileage.HasValue
                ? optionsDictionary[marketValuationRequest.Mileage.Value]
                : AppResources.Unknown;

            CurrentMileageFormInput = new MultiChoiceFormInputListItem(optionsStringDictionary)
            {
                Title = MarketValuationResources.CurrentMileage,
                SelectedOption = selectedOption,
                IsAnswered = marketValuationRequest.Mileage.HasValue
            };
            // The command is attached after construction because it captures the property and
            // re-reads CurrentMileageFormInput when it runs. Each rebuild replaces both the input
            // and its command.
            CurrentMileageFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(async () =>
            {
                // A null or empty result means the picker was cancelled or the same value was
                // chosen again, so nothing is written or cached.
                if (string.IsNullOrEmpty(await SetMultipleTextValue(CurrentMileageFormInput))) return;
                await UpdateMarketValuationRequest();
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates the comfort and interior options.
        /// </summary>
        private Task CreateComfortAndInteriorOptions()
        {
            var comfortAndInteriorOptions = _marketValuationRequestService.GetComfortAndInteriorOptions();
            ComfortAndInteriorOptions = comfortAndInteriorOptions.Select(CreateMarketValuationRequestOptionViewModel)
                                                                 .ToList();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates the exterior options.
        /// </summary>
        private Task CreateExteriorOptions()
        {
            var exteriorOptions = _marketValuationRequestService.GetExteriorOptions();
            ExteriorOptions = exteriorOptions.Select(CreateMarketValuationRequestOptionViewModel)
                                             .ToList();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates the safety options.
        /// </summary>
        private Task CreateSafetyOptions()
        {
            var safetyOptions = _marketValuationRequestService.GetSafetyOptions();
            SafetyOptions = safetyOptions.Select(CreateMarketValuationRequestOptionViewModel)
                                         .ToList();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates the particulars options.
        /// </summary>
        private Task CreateParticularsOptions()
        {
            var particularsOptions = _marketValuationRequestService.GetParticularsOptions();
            ParticularsOptions = particularsOptions.Select(CreateMarketValuationRequestOptionViewModel)
                                                   .ToList();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates a market valuation request option view model from the specified vehicle option.
        /// </summary>
        /// <param name="vehicleOption">The specified vehicle option.</param>
        /// <returns>The created market valuation request option view model.</returns>
        private MarketValuationRequestOptionViewModel CreateMarketValuationRequestOptionViewModel(VehicleOption vehicleOption)
        {
            // The translation key is "VehicleOption_" plus the enum name, for example
            // "VehicleOption_Alarm", so resource keys must follow enum renames.
            var translation = _localizationService.Translate($"VehicleOption_{vehicleOption}", nameof(MarketValuationResources));
            // The selection is read by reflection from a property named "<option>Selection". The
            // "G" format gives the enum member name, so VehicleOption.TowBar reads
            // TowBarSelection.
            var selection = typeof(MarketValuationRequest).GetProperty($"{vehicleOption:G}Selection")
                                                          ?.GetValue(marketValuationRequest) ?? MarketValuationRequestOptionSelection.Unknown;
            return new MarketValuationRequestOptionViewModel(vehicleOption,
                                                             translation,
                                                             (MarketValuationRequestOptionSelection)selection,
                                                             new MvxAsyncCommand(async () => await OptionSelected(vehicleOption)));
        }

        /// <summary>
        /// Triggers when a option selection is triggered.
        /// </summary>
        /// <param name="vehicleOption">The specific vehicle option.</param>
        private async Task OptionSelected(VehicleOption vehicleOption)
        {
            var optionViewModel = GetRequestOptionViewModel(vehicleOption);
            if (optionViewModel == null) return;

            var selection = await GetSelectionFromActionSheet(optionViewModel.DisplayName);

            // Unknown comes back only when the action sheet is cancelled or returns text that
            // matches no entry. The current selection is then left unchanged.
            if (selection == MarketValuationRequestOptionSelection.Unknown) return;

            optionViewModel.Selection = selection;
            await UpdateMarketValuationRequest();
        }

        /// <summary>
        /// Sets the value of the specified multi-choice <see cref="IFormInputListItem"/> item via navigating
        /// to the <see cref="MultiValuePickerViewModel"/> for the user to select an answer.
        /// </summary>
        /// <param name="multiChoiceFormInputListItem">The specified multi-choice <see cref="IFormInputListItem"/> item.</param>
        /// <returns>The selected value as a <see cref="string"/> if successful; otherwise, null.</returns>
        private async Task<string> SetMultipleTextValue(IMultiChoiceFormInputListItem multiChoiceFormInputListItem)
        {
            var requestItem = new SelectItem
            {
                Title = multiChoiceFormInputListItem.Title,
                ConfirmButtontext = AppResources.Okay,
                CancelButtontext = AppResources.Cancel,
                Items = multiChoiceFormInputListItem.Options,
                SelectedItem = multiChoiceFormInputListItem.SelectedOption,
            };
            var result = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(requestItem);

            // Picking the already-selected item counts the same as cancelling, which avoids a
            // needless cache write and rebuild.
            if (result == null || result.SelectedItem == multiChoiceFormInputListItem.SelectedOption) return null;

            multiChoiceFormInputListItem.SelectedOption = result.SelectedItem;
            return multiChoiceFormInputListItem.SelectedOption;
        }

        /// <summary>
        /// Gets the market valuation request option that corresponds to the specified vehicle option.
        /// </summary>
        /// <param name="vehicleOption">The specified vehicle option.</param>
        /// <returns>The market valuation request option view model that corresponds to the specified vehicle option.</returns>
        private MarketValuationRequestOptionViewModel GetRequestOptionViewModel(VehicleOption vehicleOption)
        {
            // The flag masks route each option to its group list. HasFlag is only correct when
            // every VehicleOption value is a distinct bit, and a value of 0 would match the first
            // mask. An option that is added must be placed in exactly one mask, or it always
            // resolves to null and is stored as Unknown.
            if ((VehicleOption.AirConditioning | VehicleOption.ClimateControl | VehicleOption.LeatherUpholstery |
                 VehicleOption.LeatherSteeringWheel | VehicleOption.Navigation | VehicleOption.SeatHeightAdjustable |
                 VehicleOption.HeatedSeat).HasFlag(vehicleOption))
            {
                return ComfortAndInteriorOptions.FirstOrDefault(o => o.VehicleOption == vehicleOption);
            }
            if ((VehicleOption.CentralDoorLock | VehicleOption.AlloyWheels | VehicleOption.PanoramaRoof |
                 VehicleOption.TowBar | VehicleOption.XenonHeadLights).HasFlag(vehicleOption))
            {
                return ExteriorOptions.FirstOrDefault(o => o.VehicleOption == vehicleOption);
            }
            if ((VehicleOption.Alarm | VehicleOption.CruiseControl | VehicleOption.ParkingSensors).HasFlag(vehicleOption))
            {
                return SafetyOptions.FirstOrDefault(o => o.VehicleOption == vehicleOption);
            }
            if ((VehicleOption.Nap | VehicleOption.MarginCar | VehicleOption.MaintenanceBooklet).HasFlag(vehicleOption))
            {
                return ParticularsOptions.FirstOrDefault(o => o.VehicleOption == vehicleOption);
            }

            return null;
        }

        /// <summary>
        /// Gets the <see cref="MarketValuationRequestOptionSelection"/> from a displayed actions sheet.
        /// </summary>
        /// <param name="optionDisplayName">The option display name.</param>
        /// <returns>The selected market valuation request option selection.</returns>
        private async Task<MarketValuationRequestOptionSelection> GetSelectionFromActionSheet(string optionDisplayName)
        {
            var possibleSelections = new Dictionary<MarketValuationRequestOptionSelection, string>
            {
                {MarketValuationRequestOptionSelection.Installed, MarketValuationResources.Installed},
                {MarketValuationRequestOptionSelection.NotInstalled, MarketValuationResources.NotInstalled},
                {MarketValuationRequestOptionSelection.Ignored, MarketValuationResources.Ignore}
            };

            // Ignore is passed as the destructive button. Its text is also in possibleSelections,
            // so choosing it maps to Ignored.
            var result = await _userDialogService.ActionSheetAsync(string.Format(MarketValuationResources.CompareVehicleOption, optionDisplayName),
                                                                   AppResources.Cancel,
                                                                   MarketValuationResources.Ignore,
                                                                   null,
                                                                   MarketValuationResources.Installed,
                                                                   MarketValuationResources.NotInstalled);

            var selectedItem = result;
            // FirstOrDefault on a dictionary returns a default pair when nothing matches, so
            // unmatched text maps to the enum's default value. Returning Unknown for cancel relies
            // on Cancel's text differing from the three option labels.
            return selectedItem == AppResources.Cancel
                ? MarketValuationRequestOptionSelection.Unknown
                : possibleSelections.FirstOrDefault(pair => pair.Value == selectedItem).Key;
        }

        #endregion
    }
}
