/*
 * A form-fill view model for the Swiss sticker: it fills in the same fill-type interface as the
 * other sticker types, but gives it Swiss vignette titles. Every list, error, request and
 * promotion call goes unchanged to the inherited base helpers, so the form fields and the order
 * request are built the way the base builds them. CanUseViewModel claims only the Switzerland
 * sticker type. Initialize does no async work, and ExcludeFromCache has nothing to do.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentValidation.Results;
using MvvmCross.Commands;
using Torraria.Core.Features.EnvironmentSticker.Dtos;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Localization.Translations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType
{
    public sealed class SwissEnvironmentStickerFormFillTypeViewModel : EnvironmentStickerFormFillTypeBaseViewModel, IEnvironmentStickerFormFillTypeViewModel
    {
        #region Constructors

        /// <summary>
        /// Keeps no state of its own; the preferences cache, form factory, platform and promotions
        /// service all go to the base constructor.
        /// </summary>
        public SwissEnvironmentStickerFormFillTypeViewModel(
            IPreferencesCache preferencesCache,
            IEnvironmentStickerFormFactoryService environmentStickerFormFactoryService,
            IAppPlatform appPlatform,
            IProductPurchasePromotionsModelService productPurchasePromotionsModelService)
            : base(preferencesCache, environmentStickerFormFactoryService, appPlatform, productPurchasePromotionsModelService)
        {
        }

        #endregion


        #region IEnvironmentStickerFormFillTypeViewModel

        /// <summary>
        /// The titles use the vignette resources, but the purchase-completed description just below
        /// uses the same environment sticker resource as the German view model.
        /// </summary>
        public string Title => AppResources.VignetteSwitzerland;

        public string EnvironmentStickerPurchasedTitle => AppResources.VignetteStickerPurchased;


        /// <summary>
        /// Passes the sticker type and licence plate on to the base Prepare without changing them.
        /// </summary>
        public void Prepare(EnvironmentStickerType environmentStickerType, string licensePlateNumber)
        {
            base.Prepare(environmentStickerType, licensePlateNumber);
        }


        /// <summary>
        /// Returns Task.CompletedTask, so this view model loads nothing when it starts up.
        /// </summary>
        public Task Initialize()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns true only for EnvironmentStickerType.Switzerland, so a Germany value is refused
        /// here.
        /// </summary>
        public bool CanUseViewModel(EnvironmentStickerType environmentStickerType)
        {
            return environmentStickerType == EnvironmentStickerType.Switzerland;
        }

        public string GetPurchaseCompletedAlertDescription => AppResources.EnvironmentStickerPurchasedDescription;

        public IList<IEnvironmentStickerFormInputListItem> GetFormFillListItems()
        {
            return GetFormFillInputListItems();
        }

        public IList<EnvironmentStickerFormInputError> GetEnvironmentStickerFormInputFieldErrors(ValidationResult orderEnvironmentStickerRequestValidationResult)
        {
            return GetEnvironmentStickerFormInputErrors(orderEnvironmentStickerRequestValidationResult);
        }

        public OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequest()
        {
            return CreateDefaultOrderEnvironmentStickerRequest();
        }

        /// <summary>
        /// Asks the base for a promotion model, or its default, labelled with the localized "buy
        /// now" text and tied to the given buy command.
        /// </summary>
        public Task<IProductPurchasePromotionModel> GetProductPricePromotionModel(IMvxAsyncCommand buyCommand)
        {
            return GetPurchasePromotionOrDefaultModel(buyCommand, AppResources.BuyNow);
        }

        /// <summary>
        /// The body is empty, so this call leaves the order request as it is.
        /// </summary>
        public void ExcludeFromCache(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            // Nothing
        }

        #endregion
    }
}
