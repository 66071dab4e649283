/*
 * Drives the screen where a user fills in and buys an environment sticker. Prepare picks a
 * sticker-type form view model, and later steps delegate to it: the title, the purchase promotion,
 * the input rows, the order request and the mapping of validation errors onto fields. Purchase
 * sends the order and marks invalid fields. A messenger deep-link message with the payment status
 * then clears cached data, shows the outcome and closes the view, setting PurchasedSuccessfully
 * when payment completed. Cancel can save entered input to the preferences cache before closing.
 */
using Acr.UserDialogs;
using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.Features.EnvironmentSticker.Services;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType;
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Dto.Payments;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Domain.Models.EnvironmentSticker.Tracking;
using Torraria.Services.Caching;
using Torraria.Services.Features.EnvironmentSticker.Service;
using Torraria.Services.Messages.EnvironmentSticker;
using FluentValidation.Results;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill
{
    public sealed class EnvironmentStickerFormFillViewModel : NavigationViewModel<EnvironmentStickerFormFillViewModelParameter, EnvironmentStickerFormFillViewModelResponse>
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ICache _cache;
        private readonly IEnvironmentStickerPurchaseService _environmentStickerPurchaseService;
        private readonly IEnvironmentStickerTypeFormFillService _environmentStickerTypeFormFillService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IUserDialogService _userDialogService;

        /// <summary>
        /// Chosen in Prepare from the sticker type; it stays null when no form view model matches.
        /// </summary>
        private IEnvironmentStickerFormFillTypeViewModel _environmentStickerFormViewModel;
        private IProductPurchasePromotionModel _productPurchasePromotion;

        private List<IListItem> _inputListItems;

        public EnvironmentStickerFormFillViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            IPreferencesCache preferencesCache,
            IMvxMessenger mvxMessenger,
            ICache cache,
            IAnalyticsService analyticsService,
            IEnvironmentStickerTypeFormFillService environmentStickerTypeFormFillService,
            IEnvironmentStickerPurchaseService environmentStickerPurchaseService) : base(mvxLogProvider, mvxNavigationService)
        {
            _userDialogService = userDialogService;
            _preferencesCache = preferencesCache;
            _cache = cache;
            _analyticsService = analyticsService;
            _environmentStickerTypeFormFillService = environmentStickerTypeFormFillService;
            _environmentStickerPurchaseService = environmentStickerPurchaseService;

            CancelCommand = new MvxAsyncCommand(Cancel);
            PurchaseCommand = new MvxAsyncCommand(Purchase);

            // The MvvmCross messenger holds subscriptions weakly, so the returned token is stored
            // to keep the deep-link handler alive.
            AddSubscriptionToken(mvxMessenger.Subscribe<EnvironmentStickerDeepLinkMessage>(OnEnvironmentStickerDeepLinkMessage));
        }

        public IProductPurchasePromotionModel ProductPurchasePromotion
        {
            get => _productPurchasePromotion;
            private set
            {
                if (Equals(_productPurchasePromotion, value))
                {
                    return;
                }

                _productPurchasePromotion = value;
                RaisePropertyChanged(() => ProductPurchasePromotion);
            }
        }

        public List<IListItem> InputListItems
        {
            get => _inputListItems;
            set
            {
                // List equality is by reference, so assigning a new list with the same contents
                // still raises a notification.
                if (Equals(InputListItems, value))
                {
                    return;
                }

                _inputListItems = value;
                RaisePropertyChanged(() => InputListItems);
            }
        }

        public string CancelLabel => AppResources.Cancel;
        public string PurchaseLabel => AppResources.BuyNow;

        public IMvxAsyncCommand CancelCommand { get; }
        public IMvxAsyncCommand PurchaseCommand { get; }

        public override void Prepare(EnvironmentStickerFormFillViewModelParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException($"Parameter was null in {nameof(EnvironmentStickerFormFillViewModel)}");
            }

            // Prepare runs before Initialize, so the choice made here decides how the whole screen
            // behaves.
            _environmentStickerFormViewModel = _environmentStickerTypeFormFillService.GetViewModel(parameter.StickerType);

            if (_environmentStickerFormViewModel == null)
            {
                // When no form view model matches, closing starts on a background task without
                // being awaited. The null-conditional call below then skips preparation.
                Task.Run(async () => { await CloseView(); });
            }

            _environmentStickerFormViewModel?.Prepare(parameter.StickerType, parameter.LicensePlateNumber);
        }

        public override async Task Initialize()
        {
            try
            {
                if (_environmentStickerFormViewModel == null)
                {
                    await CloseView();
                }

                // Falls back to an empty title when there is no form view model.
                Title = _environmentStickerFormViewModel?.Title ?? string.Empty;

                // Sets the purchase button before the input rows are built; SetPurchaseButton
                // handles its own failures with an alert and a close.
                await SetPurchaseButton();
                SetFormFillListItems();

                await _environmentStickerFormViewModel?.Initialize();
            }
            catch (Exception)
            {
                // Any failure during setup shows a retry alert and closes with a default response,
                // whose PurchasedSuccessfully is false.
                var config = new AlertConfig { Message = AppResources.SomethingWentWrongPleaseRetry };
                await _userDialogService.AlertAsync(config);

                await CloseView(new EnvironmentStickerFormFillViewModelResponse());
            }
        }

        private void SetFormFillListItems()
        {
            // Sets the list to null when there is no form view model; otherwise it keeps only the
            // items that are IListItem.
            InputListItems = _environmentStickerFormViewModel
                ?.GetFormFillListItems()
                .OfType<IListItem>()
                .ToList();
        }

        private async Task SetPurchaseButton()
        {
            try
            {
                // PurchaseCommand is passed in so the promotion model's button starts Purchase.
                ProductPurchasePromotion = await _environmentStickerFormViewModel.GetProductPricePromotionModel(PurchaseCommand);
            }
            catch (Exception)
            {
                var config = new AlertConfig { Message = AppResources.SomethingWentWrongPleaseRetry };
                await _userDialogService.AlertAsync(config);

                await CloseView(new EnvironmentStickerFormFillViewModelResponse());
            }
        }

        private async Task Purchase()
        {
            try
            {
                // The finally block hides the loading indicator on every path, including the early
                // return and thrown exceptions.
                _userDialogService.ShowLoading(AppResources.Loading);

                var request = GetOrderEnvironmentStickerRequest();
                var orderEnvironmentStickerRequestValidationResult = await _environmentStickerPurchaseService.Order(request);

                // IsFailure means the order call itself failed, and only a generic retry alert is
                // shown. A successful call can still carry an invalid validation result.
                if (orderEnvironmentStickerRequestValidationResult.IsFailure)
                {
                    await _userDialogService.AlertAsync(AppResources.SomethingWentWrongPleaseRetry);
                    return;
                }

                // A valid order does nothing more here; the view is closed only from the deep-link
                // payment handler.
                if (!orderEnvironmentStickerRequestValidationResult.Value.IsValid)
                {
                    await SetErrorMessagesAndShowAlert(orderEnvironmentStickerRequestValidationResult.Value);
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task Cancel()
        {
            // The prompt appears only when at least one text input has a non-empty Answer. For
            // example, answers "" and "AB" make All false, and negating it gives true. A null list
            // yields null, which ?? turns into false, so the view simply closes.
            if (!InputListItems?.OfType<IEnvironmentStickerTextFormInputListItem>()
                    .All(x => string.IsNullOrEmpty(x.Answer)) ?? false)
            {
                var cancelCofing = new ConfirmConfig
                {
                    Title = AppResources.SaveInformation,
                    Message = AppResources.WouldYouLikeToSaveYourInformation,
                    CancelText = AppResources.No,
                    OkText = AppResources.Yes
                };

                var didNotCacheInformation = !await _userDialogService.ConfirmAsync(cancelCofing);
                if (didNotCacheInformation)
                {
                    // Declining removes any previously saved input under the same key that
                    // CacheUserInput writes to.
                    _preferencesCache.Remove("EnvironmentStickerRequestCacheKey");
                    _userDialogService.Toast(AppResources.YourInformationHasBeenRemoved);
                    await CloseView(new EnvironmentStickerFormFillViewModelResponse());
                    return;
                }

                CacheUserInput(true);
                await CloseView(new EnvironmentStickerFormFillViewModelResponse());
                return;
            }

            await CloseView(new EnvironmentStickerFormFillViewModelResponse());
        }

        private void CacheUserInput(bool showToast = false)
        {
            // The request is built from the current form, and the form view model then removes the
            // fields it does not want cached.
            var orderEnvironmentStickerRequest = GetOrderEnvironmentStickerRequest();
            _environmentStickerFormViewModel?.ExcludeFromCache(orderEnvironmentStickerRequest);
            // The license plate is never saved with the cached input.
            orderEnvironmentStickerRequest.LicensePlateNumber = null;

            try
            {
                _preferencesCache.Insert("EnvironmentStickerRequestCacheKey", orderEnvironmentStickerRequest);
            }
            catch (Exception ex)
            {
                _analyticsService.TrackException(ex);
            }

            if (showToast)
            {
                var config = new ToastConfig(AppResources.InformationSaved)
                {
                    Duration = new TimeSpan(0, 0, 2)
                };
                _userDialogService.Toast(config);
            }
        }

        private async Task SetErrorMessagesAndShowAlert(ValidationResult orderEnvironmentStickerRequestValidationResult)
        {
            // The form view model maps the validation result to per-field errors for each input
            // type.
            var validationErrors = _environmentStickerFormViewModel?.GetEnvironmentStickerFormInputFieldErrors(orderEnvironmentStickerRequestValidationResult);

            var formInputListItems = _inputListItems
                ?.OfType<IEnvironmentStickerFormInputListItem>()
                .ToList();

            if (formInputListItems == null || validationErrors == null)
            {
                return;
            }

            var inputErrorText = new StringBuilder();
            foreach (var environmentStickerFormInputListItem in formInputListItems)
            {
                // Only the first error for each input type is used. Rows without an error are
                // skipped and keep their current ErrorMessage.
                var error = validationErrors.FirstOrDefault(x => x.FormInputType == environmentStickerFormInputListItem.FormInputType);
                if (error == null)
                {
                    continue;
                }

                environmentStickerFormInputListItem.ErrorMessage = error.ErrorMessage;
                // The alert lists the property name of each failing field, one per line.
                inputErrorText.AppendLine(error.PropertyName);
            }

            var config = new AlertConfig
            {
                Title = AppResources.FollowingInputFieldsAreRequiredToProceed,
                Message = inputErrorText.ToString()
            };

            await _userDialogService.AlertAsync(config);
        }

        private void OnEnvironmentStickerDeepLinkMessage(EnvironmentStickerDeepLinkMessage environmentStickerDeepLinkMessage)
        {
            // Runs on a background task so the messenger callback returns at once. Failures are
            // sent to analytics instead of being thrown.
            Task.Run(async () =>
            {
                try
                {
                    await EnvironmentStickerPurchaseCompleted(environmentStickerDeepLinkMessage.PaymentStatus);
                }
                catch (Exception ex)
                {
                    _analyticsService.TrackException(ex);
                }
            });
        }

        private async Task EnvironmentStickerPurchaseCompleted(PaymentStatus paymentStatus)
        {
            // Waits 500 ms before handling the payment result.
            await Task.Delay(500);

            // Cached data is cleared whatever the payment status.
            UpdateCacheData();

            // Any status other than Completed, not only an explicit cancel, is reported and shown
            // as a cancelled payment.
            if (paymentStatus != PaymentStatus.Completed)
            {
                _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.PaymentCancelled));
                await _userDialogService.AlertAsync(AppResources.PaymentCancelled);
                return;
            }

            _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.PaymentCompleted));

            var environmentStickerPuchasedSuccessfullyTitle = _environmentStickerFormViewModel.EnvironmentStickerPurchasedTitle;
            await _userDialogService.AlertAsync(_environmentStickerFormViewModel.GetPurchaseCompletedAlertDescription, environmentStickerPuchasedSuccessfullyTitle);

            // This is the only path that closes with PurchasedSuccessfully set to true.
            await CloseView(new EnvironmentStickerFormFillViewModelResponse { PurchasedSuccessfully = true });
        }

        private void UpdateCacheData()
        {
            // Removes these entries so later reads do not return data cached before the purchase.
            _cache.Remove("NotificationsCacheKey");
            _cache.Remove("OrdersCacheKey");
            _cache.Remove("EnvironmentStickersCacheKey");
        }

        /// <summary>
        /// Returns null when there is no form view model.
        /// </summary>
        private OrderEnvironmentStickerRequest GetOrderEnvironmentStickerRequest() => _environmentStickerFormViewModel?.GetOrderEnvironmentStickerRequest();
    }
}
