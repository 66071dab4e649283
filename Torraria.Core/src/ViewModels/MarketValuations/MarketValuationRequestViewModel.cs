/*
 * Collects the optional vehicle details for a market valuation of one license plate and hands them
 * back to the screen that opened it. Prepare takes the plate, reuses a request the service has
 * cached for that plate or starts a new one, and then builds the kilometer picker from that
 * request's mileage. The checkbox properties and their commands read and write yes/no selections
 * directly on that one request object. The four-doors answer stays in this view model. Confirm
 * copies the picked kilometers into the mileage, caches the request with the service and closes
 * with it, while Cancel closes without calling the service.
 */
using System;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Features.MarketValuation.Service;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Domain.Models;
using System.Collections.Generic;

namespace Torraria.Core.ViewModels.MarketValuations
{
    /// <summary>
    /// The navigation parameter is the license plate string. The result handed back on close is the
    /// filled request, or the type's default value when cancelled.
    /// </summary>
    public class MarketValuationRequestViewModel : NavigationViewModel<string, MarketValuationRequest>
    {
        /// <summary>
        /// These are fixed localized texts for the view. They are read from AppResources on every
        /// get and never raise change notifications.
        /// </summary>
        public string VehicleSpecificationsLabel => AppResources.VehicleSpecifications;
        public string CancelLabel => AppResources.Cancel;
        public string ConfirmLabel => AppResources.Confirm;
        public string FillInAllFieldsLabel => AppResources.FillInAllFieldsToValuateVehicle;
        public string CurrentKilometersLabel => AppResources.CurrentKilometers;
        
        /// <summary>
        /// Only Prepare sets this, through the private setter. The ordinal compare means a plate
        /// that differs only in case still counts as a change and is announced again.
        /// </summary>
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

        public string OdometerLabel => AppResources.Odometer;

        /// <summary>
        /// Reads Mileage, with 0 standing in for an unset value. So assigning 0 while Mileage is
        /// null hits the equality check and leaves Mileage null, while any other number is written
        /// to the request. Confirm overwrites this value from the kilometer picker.
        /// </summary>
        public int OdometerReading
        {
            get => _marketValuationRequest.Mileage ?? 0;
            set
            {
                if (OdometerReading == value)
                {
                    return;
                }

                _marketValuationRequest.Mileage = value;
                RaisePropertyChanged(() => OdometerReading);
            }
        }

        public string AirConditioningLabel => AppResources.AirConditioning;

        /// <summary>
        /// Reads true only when the request's selection is Yes, and any other selection reads
        /// false. Setting false on such a request therefore returns early and leaves that selection
        /// as it was, while setting true writes Yes. The other checkbox properties below follow the
        /// same pattern, each on its own request field.
        /// </summary>
        public bool HasAirConditioning
        {
            get => IsYes(_marketValuationRequest.AirConditioningSelection);
            set
            {
                if (HasAirConditioning == value)
                {
                    return;
                }

                _marketValuationRequest.AirConditioningSelection = YesOrNo(value);
                RaisePropertyChanged(() => HasAirConditioning);
            }
        }

        /// <summary>
        /// Each get builds a new command that writes the selection straight to the request,
        /// bypassing the setter, so no change notification is raised for HasAirConditioning. Unlike
        /// the setter, passing false always writes No, even over a selection that was neither Yes
        /// nor No.
        /// </summary>
        public IMvxCommand<bool> HasAirConditioningCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.AirConditioningSelection = YesOrNo(selected));
        }

        public string FourDoorsLabel => AppResources.FourDoors;

        /// <summary>
        /// Backed by a local field rather than the request, so this answer is not part of what
        /// Confirm caches or returns.
        /// </summary>
        public bool HasFourDoors
        {
            get => _hasFourDoors;
            set
            {
                if (HasFourDoors == value)
                {
                    return;
                }

                _hasFourDoors = value;
                RaisePropertyChanged(() => HasFourDoors);
            }
        }

        /// <summary>
        /// Writes the backing field directly, bypassing the setter, so toggling through this
        /// command raises no HasFourDoors notification.
        /// </summary>
        public IMvxCommand<bool> HasFourDoorsCommand
        {
            get => new MvxCommand<bool>(selected => _hasFourDoors = selected);
        }
        
        public string AlloyWheelsLabel => AppResources.AlloyWheels;

        public bool HasAlloyWheels
        {
            get => IsYes(_marketValuationRequest.AlloyWheelsSelection);
            set
            {
                if (HasAlloyWheels == value)
                {
                    return;
                }

                _marketValuationRequest.AlloyWheelsSelection = YesOrNo(value);
                RaisePropertyChanged(() => HasAlloyWheels);
            }
        }

        public IMvxCommand<bool> HasAlloyWheelsCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.AlloyWheelsSelection = YesOrNo(selected));
        }
        
        public string NavigationSystemLabel => AppResources.NavigationSystem;

        public bool HasNavigationSystem
        {
            get => IsYes(_marketValuationRequest.NavigationSelection);
            set
            {
                if (HasNavigationSystem == value)
                {
                    return;
                }

                _marketValuationRequest.NavigationSelection = YesOrNo(value);
                RaisePropertyChanged(() => HasNavigationSystem);
            }
        }

        public IMvxCommand<bool> HasNavigationSystemCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.NavigationSelection = YesOrNo(selected));
        }
        
        public string LeatherInteriorLabel => AppResources.LeatherInterior;

        public bool HasLeatherInterior
        {
            get => IsYes(_marketValuationRequest.LeatherUpholsterySelection);
            set
            {
                if (HasLeatherInterior == value)
                {
                    return;
                }

                _marketValuationRequest.LeatherUpholsterySelection = YesOrNo(value);
                RaisePropertyChanged(() => HasLeatherInterior);
            }
        }

        public IMvxCommand<bool> HasLeatherInteriorCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.LeatherUpholsterySelection = YesOrNo(selected));
        }
        
        public string XenonLightsLabel => AppResources.XenonLights;

        public bool HasXenonLights
        {
            get => IsYes(_marketValuationRequest.XenonHeadLightsSelection);
            set
            {
                if (HasXenonLights == value)
                {
                    return;
                }

                _marketValuationRequest.XenonHeadLightsSelection = YesOrNo(value);
                RaisePropertyChanged(() => HasXenonLights);
            }
        }

        public IMvxCommand<bool> HasXenonLightsCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.XenonHeadLightsSelection = YesOrNo(selected));
        }
        
        public string SunRoofLabel => AppResources.SunRoof;

        public bool HasSunRoof
        {
            get => IsYes(_marketValuationRequest.PanoramaRoofSelection);
            set
            {
                if (HasSunRoof == value)
                {
                    return;
                }

                _marketValuationRequest.PanoramaRoofSelection = YesOrNo(value);
                RaisePropertyChanged(() => HasSunRoof);
            }
        }

        public IMvxCommand<bool> HasSunRoofCommand
        {
            get => new MvxCommand<bool>(selected => _marketValuationRequest.PanoramaRoofSelection = YesOrNo(selected));
        }
        
        /// <summary>
        /// Unlike the fixed AppResources labels above, this text and BuyMarketValuationLabel are
        /// settable. Each raises a change only when the new value differs by ordinal comparison.
        /// </summary>
        public string CreditsRemainingLabel
        {
            get => _creditsRemainingLabel;
            set
            {
                if (string.Equals(_creditsRemainingLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _creditsRemainingLabel = value;
                RaisePropertyChanged(() => CreditsRemainingLabel);
            }
        }

        public string BuyMarketValuationLabel
        {
            get => _buyMarketValuationLabel;
            set
            {
                if (string.Equals(_buyMarketValuationLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _buyMarketValuationLabel = value;
                RaisePropertyChanged(() => BuyMarketValuationLabel);
            }
        }

        /// <summary>
        /// Both commands are created once in the constructor, and each awaits the navigation close
        /// in Confirm or Cancel.
        /// </summary>
        public IMvxAsyncCommand ConfirmCommand { get; }
        public IMvxAsyncCommand CancelCommand { get; }

        /// <summary>
        /// The whole item is replaced in CreateCurrentKilometersFormInput. Assigning an item that
        /// Equals the current one raises nothing.
        /// </summary>
        public IMultiChoiceFormInputListItem CurrentKilometersFormInput
        {
            get => _currentKilometersFormInput;
            set
            {
                if (Equals(_currentKilometersFormInput, value))
                {
                    return;
                }

                _currentKilometersFormInput = value;
                RaisePropertyChanged(() => CurrentKilometersFormInput);
            }
        }

        /// <summary>
        /// Only wires up the service, the commands and the title. The request does not exist until
        /// Prepare runs, so every property that reads it needs Prepare to have run first.
        /// </summary>
        public MarketValuationRequestViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IMarketValuationRequestService marketValuationService) 
            : base(mvxLogProvider, mvxNavigationService)
        {
            _marketValuationService = marketValuationService;

            ConfirmCommand = new MvxAsyncCommand(Confirm);
            CancelCommand = new MvxAsyncCommand(Cancel);

            Title = AppResources.NewMarketValuation;
        }

        private async Task Cancel()
        {
            // Closes with default(MarketValuationRequest) as the result and never calls the
            // service, so nothing is cached from this screen.
            await NavigationService.Close(this, default(MarketValuationRequest));
        }

        private async Task Confirm()
        {
            // This must run before caching so that both the cached request and the returned one
            // carry the picked mileage. For example, picking 15000 sets Mileage to 15000. A key
            // still at its initial 0 on a request without mileage leaves Mileage null, because
            // OdometerReading already reads 0.
            OdometerReading = (int)CurrentKilometersFormInput.SelectedKey;
            // The same reference is passed to the service here and to Close below.
            _marketValuationService.CacheMarketValuationRequest(_marketValuationRequest);
            await NavigationService.Close(this, _marketValuationRequest);
        }

        public override void Prepare(string parameter)
        {
            // The plate must be set first, because both the cache lookup and the new request take
            // it.
            LicensePlateNumber = parameter;
            // Check for cached request
            _marketValuationRequest = _marketValuationService.GetMarketValuationRequest(LicensePlateNumber) ??
                                            new MarketValuationRequest(LicensePlateNumber);
            
            // Built after the request is settled so the picker opens at that request's existing
            // mileage.
            CreateCurrentKilometersFormInput();
        }

        private void CreateCurrentKilometersFormInput()
        {
            // The options come from GetValueRange(5000, 60): 59 values from 5000 to 295000 in
            // steps of 5000, each shown with the "{0} km" format. The key and answer start from
            // the request's mileage, or 0 when it is unset. For example, a cached Mileage of 45000
            // opens with key 45000 and answer "45000 km".
            CurrentKilometersFormInput = new MultiChoiceFormInputListItem(AppResources.Unknown, GetValueRange(5000, 60), "{0} km")
            {
                Title = AppResources.CurrentKilometers,
                SubTitle = AppResources.CurrentKilometersExplanation,                
                SelectedKey = _marketValuationRequest.Mileage ?? 0,
                Answer = $"{ _marketValuationRequest.Mileage ?? 0 } km"
            };

            // Assigned after construction because the lambda reads CurrentKilometersFormInput when
            // it runs. It opens the picker for whichever item that property holds at that moment.
            CurrentKilometersFormInput.SetMultipleTextValueCommand = new MvxAsyncCommand(() => SetMultipleTextValue(CurrentKilometersFormInput));
        }

        /// <summary>
        /// Returns amount - 1 values, from 1 × interval up to (amount - 1) × interval, because the
        /// loop starts at 1 and stops before amount. An amount of 1 or less gives an empty list.
        /// </summary>
        private List<double> GetValueRange(double interval, int amount)
        {
            var rangeList = new List<double>();

            for (var i = 1; i < amount; i++)
            {
                rangeList.Add(i * interval);
            }

            return rangeList;
        }

        /// <summary>
        /// Opens the picker with the item's title, options and current choice, then waits for the
        /// result. A null item or a null result leaves the item untouched. Otherwise only
        /// SelectedOption is written back.
        /// </summary>
        private async Task SetMultipleTextValue(IMultiChoiceFormInputListItem multiChoiceFormInputListItem)
        {
            if (multiChoiceFormInputListItem == null)
            {
                return;
            }

            try
            {
                var selectItem = new SelectItem
                {
                    Title = multiChoiceFormInputListItem.Title,
                    ConfirmButtontext = AppResources.Okay,
                    Items = multiChoiceFormInputListItem.Options,
                    SelectedItem = multiChoiceFormInputListItem.SelectedOption
                };

                // The picker takes and returns a SelectItem, and a null result is treated as no
                // choice.
                var selection = await NavigationService.Navigate<MultiValuePickerViewModel, SelectItem, SelectItem>(selectItem);

                if (selection is null)
                {
                    return;
                }

                multiChoiceFormInputListItem.SelectedOption = selection.SelectedItem;
            }
            catch (NullReferenceException)
            {
                // NavigationService.Navigate MVVM error
            }
        }

        private readonly IMarketValuationRequestService _marketValuationService;
        // The request has no four-doors field, so that answer is kept on the form only.
        private bool _hasFourDoors;
        /// <summary>
        /// Null until Prepare runs. The checkbox properties, their commands, OdometerReading and
        /// Confirm all read and write this one object.
        /// </summary>
        private MarketValuationRequest _marketValuationRequest;
        private string _licensePlateNumber;
        private string _creditsRemainingLabel;
        private string _buyMarketValuationLabel;
        private IMultiChoiceFormInputListItem _currentKilometersFormInput;

        // The form's checkboxes answer yes or no; the request keeps each answer as a selection.
        private static bool IsYes(MarketValuationRequestOptionSelection selection) => selection == MarketValuationRequestOptionSelection.Yes;
        /// <summary>
        /// Only ever produces Yes or No, so writing a checkbox value replaces any other selection
        /// the request held.
        /// </summary>
        private static MarketValuationRequestOptionSelection YesOrNo(bool value) => value ? MarketValuationRequestOptionSelection.Yes : MarketValuationRequestOptionSelection.No;
    }
}
