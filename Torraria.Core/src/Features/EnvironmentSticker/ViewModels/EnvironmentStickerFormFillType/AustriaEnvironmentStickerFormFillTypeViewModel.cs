/*
 * Drives the order form for the Austrian sticker types. Initialize looks up the vehicle type for
 * the prepared licence plate, and the form offers a duration picker and a start-date picker.
 * GetOrderEnvironmentStickerRequest then combines the chosen duration, the stored vehicle type and
 * the picked date into the request's sticker type and Austria fields. Prepare (via the base class)
 * must run before Initialize. Initialize must finish before the request is built, or the sticker
 * type is derived from the default vehicle type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Core.Features.EnvironmentSticker.Dtos;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Enums;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Extensions;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.VehicleData.Dtos;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType
{
    public sealed class AustriaEnvironmentStickerFormFillTypeViewModel
        : EnvironmentStickerFormFillTypeBaseViewModel, IEnvironmentStickerFormFillTypeViewModel
    {
        private readonly ICarService _carService;
        private readonly IDateTimeService _dateTimeService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IUserDialogService _userDialogService;

        /// <summary>
        /// Holds the last duration confirmed in the picker. It keeps its default value until
        /// SelectStickerDuration succeeds.
        /// </summary>
        private EnvironmentStickerAustriaStickerDurationType _selectedStickerDurationType;
        /// <summary>
        /// Written once by Initialize from the vehicle type lookup. GetEnvironmentStickerType reads
        /// it to choose between the two variants of each duration.
        /// </summary>
        private VehicleType _vehicleType;

        /// <summary>
        /// Keys are the localized labels shown in the picker. The label the picker returns is
        /// looked up here to recover the duration enum, so the labels must stay distinct.
        /// </summary>
        private readonly Dictionary<string, EnvironmentStickerAustriaStickerDurationType>
            _environmentStickerAustriaStickerDurationTypes
                = new()
                {
                    {
                        AppResources.EnvironmentStickerAustria10Days,
                        EnvironmentStickerAustriaStickerDurationType.Days10
                    },
                    {
                        AppResources.EnvironmentStickerAustria2Months,
                        EnvironmentStickerAustriaStickerDurationType.Months2
                    },
                    {
                        AppResources.EnvironmentStickerAustria1Year,
                        EnvironmentStickerAustriaStickerDurationType.Year1
                    }
                };

        public AustriaEnvironmentStickerFormFillTypeViewModel(
            IPreferencesCache preferencesCache,
            IEnvironmentStickerFormFactoryService environmentStickerFormFactoryService,
            IAppPlatform appPlatform,
            IProductPurchasePromotionsModelService productPurchasePromotionsModelService,
            ICarService carService,
            IMvxNavigationService navigationService,
            IDateTimeService dateTimeService,
            IUserDialogService userDialogService)
            : base(preferencesCache, environmentStickerFormFactoryService, appPlatform,
                productPurchasePromotionsModelService)
        {
            _carService = carService;
            _navigationService = navigationService;
            _dateTimeService = dateTimeService;
            _userDialogService = userDialogService;
        }

        public string Title => AppResources.VignetteAustria;


        public string EnvironmentStickerPurchasedTitle =>
            AppResources.VignetteStickerPurchased;

        public void Prepare(EnvironmentStickerType environmentStickerType, string licensePlateNumber)
        {
            base.Prepare(environmentStickerType, licensePlateNumber);
        }

        /// <summary>
        /// Throws if Prepare was not called first. Otherwise it shows a loading indicator while the
        /// vehicle type for the plate is fetched.
        /// </summary>
        public async Task Initialize()
        {
            if (!IsPrepared)
            {
                throw new Exception($"{EnvironmentStickerType} sticker is not prepared.");
            }

            _userDialogService.ShowLoading(AppResources.Loading);
            var getVehicleTypeRequest = new GetVehicleTypeRequest
            {
                LicensePlateNumber = LicensePlateNumber.AsDefaultLicensePlateNumber()
            };
            // The plate is normalized with AsDefaultLicensePlateNumber before the lookup, so the
            // service receives a consistent format.
            var getVehicleTypeResult = await _carService.GetVehicleType(getVehicleTypeRequest);
            // On a failed result the indicator is hidden before throwing, so the loading overlay
            // is not left on screen.
            if (getVehicleTypeResult.IsFailure)
            {
                _userDialogService.HideLoading();
                throw new Exception(
                    $"{EnvironmentStickerType}: Failed to get vehicle type for: {LicensePlateNumber}");
            }

            // A missing vehicle type falls back to the enum's default value rather than failing.
            _vehicleType = getVehicleTypeResult.Value.VehicleType.GetValueOrDefault();
            _userDialogService.HideLoading();
        }

        /// <summary>
        /// Claims every Austrian type, both vehicle variants of each duration and
        /// AustriaAnnullierung, so a single view model serves them all.
        /// </summary>
        public bool CanUseViewModel(EnvironmentStickerType environmentStickerType) =>
            new List<EnvironmentStickerType>
            {
                EnvironmentStickerType.AustriaTenDaysMotorVehicle,
                EnvironmentStickerType.AustriaTwoMonthsMotorVehicle,
                EnvironmentStickerType.AustriaOneYearMotorVehicle,
                EnvironmentStickerType.AustriaTenDaysElectric,
                EnvironmentStickerType.AustriaTwoMonthsElectric,
                EnvironmentStickerType.AustriaOneYearElectric,
                EnvironmentStickerType.AustriaAnnullierung
            }.Contains(environmentStickerType);

        public string GetPurchaseCompletedAlertDescription =>
            AppResources.AustriaVignetteStickerPurchasedDescription;

        public IList<IEnvironmentStickerFormInputListItem> GetFormFillListItems() =>
            GetFormFillInputListItems();

        /// <summary>
        /// Starts from the base class's field errors and appends the two Austria-specific fields
        /// when the validation result names their request properties. Each appended error gets a
        /// localized field title and the generic required-field message.
        /// </summary>
        public IList<EnvironmentStickerFormInputError> GetEnvironmentStickerFormInputFieldErrors(
            FluentValidation.Results.ValidationResult orderEnvironmentStickerRequestValidationResult)
        {
            //base errors
            var inputFieldsInError =
                GetEnvironmentStickerFormInputErrors(orderEnvironmentStickerRequestValidationResult);

            void AddInputFieldError(EnvironmentStickerFormInputType formInputType, string propertyName,
                string errorMessage) =>
                inputFieldsInError.Add(new EnvironmentStickerFormInputError
                {
                    FormInputType = formInputType,
                    PropertyName = propertyName,
                    ErrorMessage = errorMessage
                });

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(
                nameof(OrderEnvironmentStickerRequest.AustriaStartDate)))
            {
                AddInputFieldError(EnvironmentStickerFormInputType.AustriaStartDate, AppResources.StartDate,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(
                nameof(OrderEnvironmentStickerRequest.AustriaStickerDurationType)))
            {
                AddInputFieldError(EnvironmentStickerFormInputType.AustriaStickerDurationType,
                    AppResources.EnvironmentStickerStickerType, AppResources.FieldRequired);
            }

            return inputFieldsInError;
        }

        /// <summary>
        /// The duration is copied first because the sticker type is derived from it. Reordering
        /// these steps would derive the type from the stale request value.
        /// </summary>
        public OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequest()
        {
            var orderEnvironmentStickerRequest = CreateDefaultOrderEnvironmentStickerRequest();

            orderEnvironmentStickerRequest.AustriaStickerDurationType = _selectedStickerDurationType;
            orderEnvironmentStickerRequest.StickerType =
                GetEnvironmentStickerType(orderEnvironmentStickerRequest.AustriaStickerDurationType);
            // Reads the date back from the form item. If that item is missing or is not a date
            // picker, the start date stays null.
            orderEnvironmentStickerRequest.AustriaStartDate =
                (GetEnvironmentStickerFormInputListItem(EnvironmentStickerFormInputType.AustriaStartDate) as
                    IEnvironmentStickerDateTimePickerFormListItem)?.Date;

            return orderEnvironmentStickerRequest;
        }

        public Task<IProductPurchasePromotionModel> GetProductPricePromotionModel(IMvxAsyncCommand buyCommand) =>
            GetPurchasePromotionOrDefaultModel(buyCommand, AppResources.BuyNow);

        /// <summary>
        /// Clears the user's Austria choices so they are not kept in the cached request. The
        /// duration is reset to NotSelected and the start date to null.
        /// </summary>
        public void ExcludeFromCache(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            orderEnvironmentStickerRequest.AustriaStartDate = null;
            orderEnvironmentStickerRequest.AustriaStickerDurationType = EnvironmentStickerAustriaStickerDurationType.NotSelected;
        }

        /// <summary>
        /// Builds the two Austria-specific inputs, returned with the duration picker before the
        /// start date.
        /// </summary>
        protected override List<IEnvironmentStickerFormInputListItem> SpecificStickerTypeFormInputListItems(
            OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            // The current time is read once, so the initial date, the earliest selectable date and
            // the ten-year maximum all share the same moment.
            var currentDateTime = _dateTimeService.GetDateTimeNow();
            var startDate = new EnvironmentStickerDateTimePickerFormListItem()
            {
                Title = AppResources.StartDate,
                Hint = AppResources.EnvironmentStickerStartDateOfTheStickerType,
                IsRequired = true,
                FormInputType = EnvironmentStickerFormInputType.AustriaStartDate,
                Answer = AppResources.EnvironmentStickerStartDateOfTheStickerType,
                Date = currentDateTime,
                StartDate = currentDateTime,
                MaxDate = currentDateTime.AddYears(10),
                DatePickerStyleType = DatePickerStyleTypes.Wheels
            };
            
            var selectStickerType = new EnvironmentStickerPickerFormInputListItem
            {
                Title = AppResources.EnvironmentStickerStickerType,
                IsRequired = true,
                SelectedItemName = AppResources.EnvironmentStickerSelectStickerType,
                FormInputType = EnvironmentStickerFormInputType.AustriaStickerDurationType
            };
            
            // The command captures this same item instance, so the picker's result is written back
            // onto the row the user tapped.
            selectStickerType.OpenPickerCommand = new MvxAsyncCommand(async () =>
                await SelectStickerDuration(selectStickerType));

            return new List<IEnvironmentStickerFormInputListItem> {selectStickerType, startDate};
        }

        private async Task SelectStickerDuration(
            IEnvironmentStickerPickerFormInputListItem pickerFormInputListItem)
        {
            // The picker preselects the first dictionary key, which is the ten-day label, and
            // lists all three duration labels.
            var selectItem = new SelectItem
            {
                Title = AppResources.EnvironmentStickerSelectStickerType,
                Items = _environmentStickerAustriaStickerDurationTypes.Keys,
                CancelButtontext = AppResources.Cancel,
                ConfirmButtontext = AppResources.Okay,
                SelectedItem = _environmentStickerAustriaStickerDurationTypes.Keys.First(),
                CacheKey = "MultiValuePickerCacheKey{0}"
            };

            var optionSelectedResult = await _navigationService.Navigate<MultiValuePickerViewModel,
                SelectItem, SelectItem>(selectItem);

            // A null result means the picker was dismissed. In that case the row label and the
            // stored duration are left unchanged.
            if (optionSelectedResult == null)
                return;

            var selectedItemName = optionSelectedResult.SelectedItem;
            pickerFormInputListItem.SelectedItemName = selectedItemName;
            // The returned label must be one of the dictionary keys, otherwise the indexer throws
            // KeyNotFoundException.
            _selectedStickerDurationType =
                _environmentStickerAustriaStickerDurationTypes[selectedItemName];
        }

        /// <summary>
        /// Maps each concrete duration to one of two sticker types, chosen by whether the vehicle
        /// type fetched in Initialize equals PKW.
        /// </summary>
        private EnvironmentStickerType GetEnvironmentStickerType(
            EnvironmentStickerAustriaStickerDurationType environmentStickerAustriaStickerDurationType)
        {
            var isVehicleTypePkw = _vehicleType == VehicleType.PKW;

            // Any other duration value, such as NotSelected, falls back to the sticker type given
            // to Prepare.
            return environmentStickerAustriaStickerDurationType switch
            {
                EnvironmentStickerAustriaStickerDurationType.Months2 => isVehicleTypePkw
                    ? EnvironmentStickerType.AustriaTwoMonthsElectric
                    : EnvironmentStickerType.AustriaTwoMonthsMotorVehicle,
                EnvironmentStickerAustriaStickerDurationType.Days10 => isVehicleTypePkw
                    ? EnvironmentStickerType.AustriaTenDaysElectric
                    : EnvironmentStickerType.AustriaTenDaysMotorVehicle,
                EnvironmentStickerAustriaStickerDurationType.Year1 => isVehicleTypePkw
                    ? EnvironmentStickerType.AustriaOneYearElectric
                    : EnvironmentStickerType.AustriaOneYearMotorVehicle,
                _ => EnvironmentStickerType
            };
        }

        /// <summary>
        /// Removes the single-active-device checkmark from the bullet points the base class shows
        /// for this sticker.
        /// </summary>
        protected override List<EnvironmentStickerCheckmarkPointType> ExcludeBulletPoints() =>
            new()
            {
                EnvironmentStickerCheckmarkPointType.OneActiveDevice
            };
    }
}
