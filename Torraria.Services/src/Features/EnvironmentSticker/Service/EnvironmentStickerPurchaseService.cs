/*
 * Runs an environment sticker order from start to finish: validate, cache the request, upload the
 * certificate images, send the order to the backend, then start a Mollie payment at the returned
 * checkout URL. Each stage tracks an analytics event, and the first failing stage ends the method
 * with its own event and error. The validation result is what the caller gets back both for
 * invalid input and on success.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Domain.Models.EnvironmentSticker.Tracking;
using Torraria.Services.Features.EnvironmentSticker.Client;
using Torraria.Services.Services.Contracts;
using FluentValidation.Results;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    internal sealed class EnvironmentStickerPurchaseService : IEnvironmentStickerPurchaseService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IEnvironmentStickerClient _environmentStickerClient;
        private readonly IEnvironmentStickerImageService _environmentStickerImageService;
        private readonly IEnvironmentStickerValidationService _environmentStickerValidationService;
        private readonly IMolliePurchaseService _molliePurchaseService;
        private readonly IPreferencesCache _preferencesCache;

        public EnvironmentStickerPurchaseService(IAnalyticsService analyticsService,
            IEnvironmentStickerValidationService environmentStickerValidationService,
            IEnvironmentStickerClient environmentStickerClient,
            IEnvironmentStickerImageService environmentStickerImageService,
            IMolliePurchaseService molliePurchaseService,
            IPreferencesCache preferencesCache)
        {
            _analyticsService = analyticsService;
            _environmentStickerValidationService = environmentStickerValidationService;
            _environmentStickerClient = environmentStickerClient;
            _environmentStickerImageService = environmentStickerImageService;
            _molliePurchaseService = molliePurchaseService;
            _preferencesCache = preferencesCache;
        }

        public async Task<Result<ValidationResult>> Order(OrderEnvironmentStickerRequest request)
        {
            // A Clicked event is tracked on every call, before any validation.
            _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.Clicked));

            Result<ValidationResult> validationResult = await _environmentStickerValidationService.ValidateOrderEnvironmentStickerRequest(request).ConfigureAwait(false);
            // Both a failed lookup, such as no validator for the sticker type, and a completed but
            // invalid validation are returned as they are, so callers must check IsFailure and
            // then IsValid.
            if (validationResult.IsFailure || !validationResult.Value.IsValid)
            {
                _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.ValidationFailed));
                return validationResult;
            }
            // The request is cached under a fixed key only after it passes validation and before
            // any upload or backend call, so it stays cached even if a later step fails.
            _preferencesCache.Insert("EnvironmentStickerRequestCacheKey", request, true);

            // The upload sets the certificate URL properties on this same request object, which is
            // why the original request, not imageUploadResult.Value, is sent to the client below.
            Result<OrderEnvironmentStickerRequest> imageUploadResult = await _environmentStickerImageService.UploadFrontAndBackImages(request).ConfigureAwait(false);
            if (imageUploadResult.IsFailure)
            {
                _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.FailedToUploadImages));
                // The upload error text is passed through as the failure message.
                return Result.Fail<ValidationResult>(imageUploadResult.Error);
            }

            Result<OrderEnvironmentStickerResponse> orderEnvironmentStickerResponse = await _environmentStickerClient.OrderEnvironmentSticker(request).ConfigureAwait(false);
            if (orderEnvironmentStickerResponse.IsFailure)
            {
                _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.FailedToSendOrderToBackend));
                return Result.Fail<ValidationResult>(orderEnvironmentStickerResponse.Error);
            }

            _analyticsService.TrackEvent(new EnvironmentStickerPurchaseEvent(EnvironmentStickerPurchaseEventType.SuccessfullySentOrderToBackend));
            // Payment starts only after the backend accepted the order, and it uses the checkout
            // URL from that response; the awaited call does not change what this method returns.
            await _molliePurchaseService.MakeMolliePayment(orderEnvironmentStickerResponse.Value.CheckoutUrl).ConfigureAwait(false);

            // On success the caller receives the same Ok validation result produced at the start.
            return validationResult;
        }
    }
}
