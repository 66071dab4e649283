/*
 * Handles the French sticker on top of the shared form logic. It adds a chassis number row and two
 * photo-picker rows for the front and back of the registration certificate. Photos come through an
 * action sheet that offers the camera or the gallery. It adds validation errors for those three
 * fields and copies their trimmed answers into the order request. Before the request is cached, it
 * blanks the certificate path and URL fields. The purchase promotion shows the Buy Now text.
 */
using FluentValidation.Results;
using Torraria.Core.Features.EnvironmentSticker.Dtos;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Domain.Models.FormInputListItem;
using Torraria.Services.Extensions;
using MvvmCross.Commands;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType
{
    public sealed class FrenchEnvironmentStickerFormFillTypeViewModel : EnvironmentStickerFormFillTypeBaseViewModel, IEnvironmentStickerFormFillTypeViewModel
    {
        private readonly IPhotoService _photoService;
        private readonly IUserDialogService _userDialogService;

        public FrenchEnvironmentStickerFormFillTypeViewModel(IPreferencesCache preferencesCache,
            IEnvironmentStickerFormFactoryService environmentStickerFormFactoryService,
            IAppPlatform appPlatform,
            IProductPurchasePromotionsModelService productPurchasePromotionsModelService,
            IPhotoService photoService,
            IUserDialogService userDialogService) : base(preferencesCache,
            environmentStickerFormFactoryService,
            appPlatform,
            productPurchasePromotionsModelService)
        {
            _photoService = photoService;
            _userDialogService = userDialogService;
        }

        public string Title => AppResources.EnvironmentStickerFrench;
        public string EnvironmentStickerPurchasedTitle => AppResources.EnvironmentStickerPurchased;

        /// <summary>
        /// Makes the base class's protected Prepare callable from outside; it forwards the
        /// arguments unchanged.
        /// </summary>
        public void Prepare(EnvironmentStickerType environmentStickerType, string licensePlateNumber)
        {
            base.Prepare(environmentStickerType, licensePlateNumber);
        }

        /// <summary>
        /// Has no asynchronous setup and completes immediately.
        /// </summary>
        public Task Initialize() => Task.CompletedTask;

        /// <summary>
        /// Accepts only the French type, which lets callers pick this implementation among others.
        /// </summary>
        public bool CanUseViewModel(EnvironmentStickerType environmentStickerType)
        {
            return environmentStickerType == EnvironmentStickerType.French;
        }

        public string GetPurchaseCompletedAlertDescription => AppResources.EnvironmentStickerPurchasedDescription;

        /// <summary>
        /// Building the rows here also fills the list that GetOrderEnvironmentStickerRequest reads
        /// later.
        /// </summary>
        public IList<IEnvironmentStickerFormInputListItem> GetFormFillListItems() => GetFormFillInputListItems();

        /// <summary>
        /// Starts from the common errors and appends the French ones after them. For example, an
        /// invalid email and a missing chassis number give the Email error first, then the
        /// ChassisNumber error.
        /// </summary>
        public IList<EnvironmentStickerFormInputError> GetEnvironmentStickerFormInputFieldErrors(ValidationResult orderEnvironmentStickerRequestValidationResult)
        {
            var inputFieldsInError = GetEnvironmentStickerFormInputErrors(orderEnvironmentStickerRequestValidationResult);

            // Duplicates the base helper so that entries are added to the list returned by the
            // base method.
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

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.FrontRegistrationCertificatePath)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.RegistrationCertificateFront,
                    AppResources.RegistrationCertificateFront,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.BackRegistrationCertificatePath)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.RegistrationCertificateBack,
                    AppResources.RegistrationCertificateBack,
                    AppResources.FieldRequired);
            }

            if (orderEnvironmentStickerRequestValidationResult.HasErrorFor(nameof(OrderEnvironmentStickerRequest.ChassisNumber)))
            {
                AddInputFieldError(
                    formInputType: EnvironmentStickerFormInputType.ChassisNumber,
                    AppResources.ChassisNumber,
                    AppResources.InvalidChassisNumber);
            }
            return inputFieldsInError;
        }

        /// <summary>
        /// Needs GetFormFillListItems to have run; otherwise every answer lookup finds no row and
        /// each field stays null.
        /// </summary>
        public OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequest()
        {
            var orderEnvironmentStickerRequest = CreateDefaultOrderEnvironmentStickerRequest();
            // For the picker rows the answer is the full photo path set by SelectImage, not the
            // shown file name.
            orderEnvironmentStickerRequest.FrontRegistrationCertificatePath = GetEnvironmentStickerFormInputListItem(EnvironmentStickerFormInputType.RegistrationCertificateFront)?.Answer?.Trim();
            orderEnvironmentStickerRequest.BackRegistrationCertificatePath = GetEnvironmentStickerFormInputListItem(EnvironmentStickerFormInputType.RegistrationCertificateBack)?.Answer?.Trim();
            orderEnvironmentStickerRequest.ChassisNumber = GetEnvironmentStickerFormInputListItem(EnvironmentStickerFormInputType.ChassisNumber)?.Answer?.Trim();
            return orderEnvironmentStickerRequest;
        }

        /// <summary>
        /// Passes the localized Buy Now text as the button text for the promotion model.
        /// </summary>
        public Task<IProductPurchasePromotionModel> GetProductPricePromotionModel(IMvxAsyncCommand buyCommand)
        {
            return GetPurchasePromotionOrDefaultModel(buyCommand, AppResources.BuyNow);
        }

        /// <summary>
        /// Mutates the given request in place, setting the four certificate fields to empty strings
        /// rather than null. Photo references are therefore not part of the cached copy.
        /// </summary>
        public void ExcludeFromCache(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            orderEnvironmentStickerRequest.RegistrationCertificateBackUrl = string.Empty;
            orderEnvironmentStickerRequest.RegistrationCertificateFrontUrl = string.Empty;
            orderEnvironmentStickerRequest.BackRegistrationCertificatePath = string.Empty;
            orderEnvironmentStickerRequest.FrontRegistrationCertificatePath = string.Empty;
        }

        protected override List<IEnvironmentStickerFormInputListItem> SpecificStickerTypeFormInputListItems(
            OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            // Prefilled from the cached request when there is one; otherwise it starts empty. It
            // is marked required and shown in capital letters.
            var chassisNumberFormInputListItem = new EnvironmentStickerTextFormInputListItem
            {
                Title = AppResources.ChassisNumber,
                Hint = AppResources.ChassisNumberHint,
                IsRequired = true,
                ReturnKeyType = FormInputReturnKeyType.Next,
                Answer = orderEnvironmentStickerRequest?.ChassisNumber ?? string.Empty,
                CapitalizationType = FormInputCapitalizationType.AllCharacters,
                FormInputType = EnvironmentStickerFormInputType.ChassisNumber
            };

            // Certificate rows are never prefilled: each starts with no answer and shows the
            // gallery label until a photo is chosen.
            var registrationCertificateFront = new EnvironmentStickerPickerFormInputListItem
            {
                Title = AppResources.RegistrationCertificateFront,
                Hint = AppResources.RegistrationCertificateFrontHint,
                IsRequired = true,
                SelectedItemName = AppResources.PickPhotoFromGallery,
                FormInputType = EnvironmentStickerFormInputType.RegistrationCertificateFront
            };

            var registrationCertificateBack = new EnvironmentStickerPickerFormInputListItem
            {
                Title = AppResources.RegistrationCertificateBack,
                Hint = AppResources.RegistrationCertificateBackHint,
                IsRequired = true,
                SelectedItemName = AppResources.PickPhotoFromGallery,
                FormInputType = EnvironmentStickerFormInputType.RegistrationCertificateBack
            };

            // Each command captures its own row, so a chosen photo is written only to the row that
            // opened the picker.
            registrationCertificateFront.OpenPickerCommand = new MvxAsyncCommand(async () =>
            {
                await SelectImage(registrationCertificateFront);
            });

            registrationCertificateBack.OpenPickerCommand = new MvxAsyncCommand(async () =>
            {
                await SelectImage(registrationCertificateBack);
            });

            // The order here is the order these rows appear after the common rows, with the
            // chassis number first.
            return new List<IEnvironmentStickerFormInputListItem>
            {
                chassisNumberFormInputListItem,
                registrationCertificateFront,
                registrationCertificateBack
            };
        }

        /// <summary>
        /// Shows an action sheet offering a new photo or a gallery pick. Dismissing it (a null or
        /// empty choice) exits without changes. A chosen photo stores its full path as the answer
        /// and its file name as the label. For example, "/photos/IMG_1.jpg" shows as "IMG_1.jpg".
        /// </summary>
        private async Task SelectImage(IEnvironmentStickerPickerFormInputListItem pickerFormInputListItem)
        {
            var option = await _userDialogService.ActionSheetAsync(AppResources.ScanPhoto, AppResources.Cancel, null, null, AppResources.TakeNewPhoto, AppResources.PickPhotoFromGallery);
            if (string.IsNullOrEmpty(option))
            {
                return;
            }

            // Stays null if the choice matches neither option or the photo service returns no
            // photo.
            MediaFile photo = null;

            if (option == AppResources.TakeNewPhoto)
            {
                photo = await _photoService.TakePhoto(PhotoSize.Medium, 50);
            }

            if (option == AppResources.PickPhotoFromGallery)
            {
                photo = await _photoService.PickPhoto(PhotoSize.Medium, 50);
            }

            // The loading indicator goes up only after the photo call has returned, and is hidden
            // on both paths below.
            _userDialogService.ShowLoading(AppResources.Loading);

            // A missing photo leaves the row's previous answer and label untouched.
            if (photo == null)
            {
                _userDialogService.HideLoading();
                return;
            }

            var fileName = Path.GetFileName(photo.Path);
            pickerFormInputListItem.SelectedItemName = fileName;
            pickerFormInputListItem.Answer = photo.Path;

            _userDialogService.HideLoading();
        }
    }
}
