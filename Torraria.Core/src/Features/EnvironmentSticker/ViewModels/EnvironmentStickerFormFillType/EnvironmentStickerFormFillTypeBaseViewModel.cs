/*
 * Builds and reads the shared order form for environment stickers, leaving sticker-specific parts
 * to subclasses. Prepare stores the sticker type and license plate. GetFormFillInputListItems then
 * builds the form rows from the cached order request and keeps the list in a field. Every later
 * lookup, including CreateDefaultOrderEnvironmentStickerRequest, reads rows from that field, so
 * the list must be built first. Validation failures for the common address and contact fields
 * become localized per-field errors. The sticker type is also mapped to a product code for the
 * purchase promotion lookup.
 */
using FluentValidation.Results;
using Torraria.Core.Extensions;
using Torraria.Core.Features.EnvironmentSticker.Dtos;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Domain.Models.FormInputListItem;
using Torraria.Services.Extensions;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType
{
    public abstract class EnvironmentStickerFormFillTypeBaseViewModel
    {
        private readonly IAppPlatform _appPlatform;
        private readonly IEnvironmentStickerFormFactoryService _environmentStickerFormFactoryService;
        private readonly IPreferencesCache _preferencesCache;
        /// <summary>
        /// Protected rather than private so that subclasses can call the promotions service
        /// directly.
        /// </summary>
        protected readonly IProductPurchasePromotionsModelService ProductPurchasePromotionsModelService;

        /// <summary>
        /// Null until GetFormFillInputListItems runs; after that it holds the most recently built
        /// rows, which the answer lookups read.
        /// </summary>
        private List<IEnvironmentStickerFormInputListItem> _environmentStickerFormInputListItems;

        protected EnvironmentStickerFormFillTypeBaseViewModel(IPreferencesCache preferencesCache,
            IEnvironmentStickerFormFactoryService environmentStickerFormFactoryService,
            IAppPlatform appPlatform,
            IProductPurchasePromotionsModelService productPurchasePromotionsModelService)
        {
            _preferencesCache = preferencesCache;
            _environmentStickerFormFactoryService = environmentStickerFormFactoryService;
            _appPlatform = appPlatform;
            ProductPurchasePromotionsModelService = productPurchasePromotionsModelService;
        }

        /// <summary>
        /// Set to true only by Prepare and never reset to false anywhere in this class.
        /// </summary>
        protected bool IsPrepared { get; private set; }
        protected EnvironmentStickerType EnvironmentStickerType { get; private set; }
        protected string LicensePlateNumber { get; private set; }

        /// <summary>
        /// Fills the values that CreateDefaultOrderEnvironmentStickerRequest and
        /// GetPurchasePromotionOrDefaultModel read. Until it runs, the plate is null and the
        /// sticker type is the enum's default value.
        /// </summary>
        protected void Prepare(EnvironmentStickerType environmentStickerType, string licensePlateNumber)
        {
            EnvironmentStickerType = environmentStickerType;
            LicensePlateNumber = licensePlateNumber;
            IsPrepared = true;
        }

        /// <summary>
        /// Reads the request stored earlier under this fixed key; the form uses it to prefill
        /// answers. The key must match wherever the request is written.
        /// </summary>
        protected OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequestCache() =>
            _preferencesCache.Get<OrderEnvironmentStickerRequest>("EnvironmentStickerRequestCacheKey");

        /// <summary>
        /// Subclasses override this to add rows for their sticker type. The empty default makes
        /// GetFormFillInputListItems take its early return.
        /// </summary>
        protected virtual List<IEnvironmentStickerFormInputListItem> SpecificStickerTypeFormInputListItems(
            OrderEnvironmentStickerRequest orderEnvironmentStickerRequest) =>
            new List<IEnvironmentStickerFormInputListItem>();

        /// <summary>
        /// Combines the common rows from the factory, minus the excluded bullet points, with the
        /// subclass rows appended after them.
        /// </summary>
        protected IList<IEnvironmentStickerFormInputListItem> GetFormFillInputListItems()
        {
            var orderEnvironmentStickerRequest = GetOrderEnvironmentStickerRequestCache();

            var environmentStickerBulletPointTypesToBeExcluded = ExcludeBulletPoints();

            var environmentStickerFormInputListItems =
                _environmentStickerFormFactoryService.GenerateFormFillListItems(orderEnvironmentStickerRequest, environmentStickerBulletPointTypesToBeExcluded);

            // The same cached request is passed on so that subclass rows can prefill from it as
            // well.
            var specificStickerTypeFormInputListItems = SpecificStickerTypeFormInputListItems(orderEnvironmentStickerRequest);

            environmentStickerFormInputListItems.AddRange(specificStickerTypeFormInputListItems);

            // With no extra rows appended, the Email row's return key is left as the factory set
            // it.
            if (specificStickerTypeFormInputListItems.IsNullOrEmpty())
            {
                return _environmentStickerFormInputListItems = environmentStickerFormInputListItems;
            }

            // Must be assigned before the lookup below, because
            // GetEnvironmentStickerFormInputListItem searches this field. Without it the first
            // build would find nothing.
            _environmentStickerFormInputListItems = environmentStickerFormInputListItems;

            // Set the previous entry return key type.
            if (GetEnvironmentStickerFormInputListItem(EnvironmentStickerFormInputType.Email) is IEnvironmentStickerTextFormInputListItem viewModel)
            {
                // Rows now follow Email, so its keyboard action moves to the next field instead of
                // finishing.
                viewModel.ReturnKeyType = FormInputReturnKeyType.Next;
            }
            return _environmentStickerFormInputListItems = environmentStickerFormInputListItems;
        }

        /// <summary>
        /// Static, and independent of the built rows. It checks each common property in a fixed
        /// order (first name through email) and appends one error per failing property. The error
        /// carries the localized field title and message. The concrete List is returned so that
        /// callers can append their own errors.
        /// </summary>
        protected static IList<EnvironmentStickerFormInputError> GetEnvironmentStickerFormInputErrors(
            ValidationResult orderEnvironmentStickerRequestValidationResult)
        {
            var inputFieldsInError = new List<EnvironmentStickerFormInputError>();
            // Local helper that shares the list above; each call adds exactly one entry.
            void AddInputFieldError(
                EnvironmentStickerFormInputType formInputType,
                string propertyName,
                string errorMessage)
            {
                inputFieldsInError.Add(new EnvironmentStickerFormInputError
                {
                    FormInputType = formInputType,
                    PropertyName = propertyName,
                    ErrorMessage = errorMessage,
                });
            }

            // Property names come from nameof, so renaming a request property keeps these checks
            // in step.
            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.FirstName)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.FirstName,
                    AppResources.FirstName,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.LastName)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.LastName,
                    AppResources.LastName,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.StreetName)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.StreetName,
                    AppResources.StreetName,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.HouseNumber)))
            {
                // House number, extension, postcode, phone and email use "invalid" messages; the
                // remaining fields use the generic required message.
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.HouseNumber,
                    AppResources.HouseNumber,
                    AppResources.InvalidHouseNumber);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.HouseNumberExtension)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.HouseNumberExtension,
                    AppResources.HouseNumberExtension,
                    AppResources.InvalidHouseNumberExtension);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.ZipCode)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.ZipCode,
                    AppResources.Postcode,
                    AppResources.InvalidPostcode);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.City)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.City,
                    AppResources.City,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.PhoneNumber)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.PhoneNumber,
                    AppResources.PhoneNumber,
                    AppResources.InvalidPhoneNumber);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.Email)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.Email,
                    AppResources.EmailAddress,
                    AppResources.InvalidEmailAddress);
            }
            return inputFieldsInError;
        }

        /// <summary>
        /// Copies the trimmed answers of the common rows into a new request, along with the sticker
        /// type, the platform and the plate given to Prepare. Subclasses add their own fields
        /// afterwards.
        /// </summary>
        protected OrderEnvironmentStickerRequest CreateDefaultOrderEnvironmentStickerRequest()
        {
            // Any platform value other than Ios or Android maps to Unspecified.
            EnvironmentStickerPlatformType SetPlatformType(Platform platform)
            {
                switch (platform)
                {
                    case Platform.Ios:
                        return EnvironmentStickerPlatformType.Ios;
                    case Platform.Android:
                        return EnvironmentStickerPlatformType.Android;
                    default:
                        return EnvironmentStickerPlatformType.Unspecified;
                }
            }

            // Gives null when the rows are not built, when no row of that type exists, or when the
            // answer is null. Otherwise it trims, so " Jan " becomes "Jan".
            string GetAnswer(EnvironmentStickerFormInputType environmentStickerFormInputType)
            {
                return GetEnvironmentStickerFormInputListItem(environmentStickerFormInputType)?.Answer?.Trim();
            }

            return new OrderEnvironmentStickerRequest
            {
                StickerType = EnvironmentStickerType,
                FirstName = GetAnswer(EnvironmentStickerFormInputType.FirstName),
                LastName = GetAnswer(EnvironmentStickerFormInputType.LastName),
                StreetName = GetAnswer(EnvironmentStickerFormInputType.StreetName),
                HouseNumber = GetAnswer(EnvironmentStickerFormInputType.HouseNumber),
                HouseNumberExtension = GetAnswer(EnvironmentStickerFormInputType.HouseNumberExtension),
                ZipCode = GetAnswer(EnvironmentStickerFormInputType.ZipCode),
                City = GetAnswer(EnvironmentStickerFormInputType.City),
                PhoneNumber = GetAnswer(EnvironmentStickerFormInputType.PhoneNumber),
                Email = GetAnswer(EnvironmentStickerFormInputType.Email),
                PlatformType = SetPlatformType(_appPlatform.Platform),
                LicensePlateNumber = LicensePlateNumber.AsDefaultLicensePlateNumber()
            };
        }

        /// <summary>
        /// Returns the first row of the given type. It returns null if GetFormFillInputListItems
        /// has not run yet or no such row exists.
        /// </summary>
        protected IEnvironmentStickerFormInputListItem GetEnvironmentStickerFormInputListItem(
            EnvironmentStickerFormInputType environmentStickerFormInputType) =>
            _environmentStickerFormInputListItems?.FirstOrDefault(x => x.FormInputType == environmentStickerFormInputType);

        /// <summary>
        /// GetProductCode throws for an unmapped sticker type before the service is called.
        /// Otherwise the Value of the service's result is returned.
        /// </summary>
        protected async Task<IProductPurchasePromotionModel> GetPurchasePromotionOrDefaultModel(
              IMvxAsyncCommand buyCommand,
              string buttonText = null)
        {
            var productIdentifier = GetProductCode(EnvironmentStickerType);

            var productPurchasePromotionModelOrDefault = await ProductPurchasePromotionsModelService.GetPurchasePromotionOrDefaultModel(productIdentifier, buyCommand, buttonText);

            return productPurchasePromotionModelOrDefault.Value;
        }

        /// <summary>
        /// Each supported sticker type maps to a fixed product identifier for the promotions
        /// service; changing a string changes which product is looked up. Any type not listed
        /// throws NotImplementedException.
        /// </summary>
        private static string GetProductCode(EnvironmentStickerType environmentStickerType)
        {
            switch (environmentStickerType)
            {
                case EnvironmentStickerType.German:
                    return "environmental_sticker_german";
                case EnvironmentStickerType.French:
                    return "environmental_sticker_french";
                case EnvironmentStickerType.Swiss:
                    return "environmental_sticker_swiss";
                case EnvironmentStickerType.AustrianCar10Days:
                    return "environmental_sticker_austrian_car_10_days";
                case EnvironmentStickerType.AustrianCar2Months:
                    return "environmental_sticker_austrian_car_2_months";
                case EnvironmentStickerType.AustrianCar1Year:
                    return "environmental_sticker_austrian_car_1_year";
                case EnvironmentStickerType.AustrianMoto10Days:
                    return "environmental_sticker_austrian_motor_10_days";
                case EnvironmentStickerType.AustrianMoto2Months:
                    return "environmental_sticker_austrian_motor_2_months";
                case EnvironmentStickerType.AustrianMoto1Year:
                    return "environmental_sticker_austrian_motor_1_year";
                case EnvironmentStickerType.Austrian:
                    return "environmental_sticker_austria";
                default:
                    throw new NotImplementedException($"{environmentStickerType} is not implemented");
            }
        }

        /// <summary>
        /// The empty default list keeps every bullet point; subclasses return the types to drop
        /// from the factory's rows.
        /// </summary>
        protected virtual List<EnvironmentStickerCheckmarkPointType> ExcludeBulletPoints()
        {
            return new List<EnvironmentStickerCheckmarkPointType>();
        }
    }
}
