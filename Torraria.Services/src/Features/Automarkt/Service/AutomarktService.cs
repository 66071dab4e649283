/*
 * Fetches advertisement lists, counts, brand and model lists, and single adverts through
 * IAutomarktClient. Each result is cached for 24 hours under a fixed or per-page key via
 * GetOrFetchResult. List and count requests take the filter and order currently held by
 * IAutomarktFilterService. Because those cache keys do not encode the filter, new filters reach
 * the server only after the filter service clears the entries. The service also trims advert
 * descriptions, fills the seller email template, dials the seller while tracking the call, and
 * validates and sends seller emails.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Features.Automarkt.Dtos;
using Torraria.Services.Features.Automarkt.Client;
using Torraria.Services.Features.Automarkt.EventTracking;
using Torraria.Services.Features.Automarkt.Localization;
using Torraria.Services.Features.Automarkt.Validation;
using Torraria.Services.Extensions;
using FluentValidation.Results;
using Torraria.Services.Caching;

namespace Torraria.Services.Features.Automarkt.Service
{
    internal sealed class AutomarktService : IAutomarktService
    {
        private readonly IAppPlatform _appPlatform;
        private readonly IAutomarktClient _automarktClient;
        private readonly IAutomarktFilterService _automarktFilterService;
        private readonly IAutomarktTrackingService _automarktTrackingService;
        private readonly ICache _cache;
        private readonly ISendEmailToSellerRequestValidator _sendEmailToSellerRequestValidator;

        public AutomarktService(IAutomarktClient automarktClient, IAutomarktFilterService automarktFilterService, ICache cache, IAutomarktTrackingService automarktTrackingService, IAppPlatform appPlatform, ISendEmailToSellerRequestValidator sendEmailToSellerRequestValidator)
        {
            _automarktClient = automarktClient;
            _automarktFilterService = automarktFilterService;
            _cache = cache;
            _automarktTrackingService = automarktTrackingService;
            _appPlatform = appPlatform;
            _sendEmailToSellerRequestValidator = sendEmailToSellerRequestValidator;
        }

        public Task<Result<GetAutomarktAdvertisementsResponse>> GetAutomarktAdvertisements(int page, bool refreshCache)
        {
            // A refresh drops every cached page, not just the requested one, so later pages are
            // not served from an older result set.
            if (refreshCache)
            {
                RemoveAdvertsCache();
            }

            const int cacheExpiryHours = 24;

            // The key holds only the page number; filter and order changes rely on
            // IAutomarktFilterService removing these entries.
            var cacheKey = $"AutomarktAdvertisementsCacheKey:Page{page}";
            var request = new GetAutomarktAdvertisementsRequest
            {
                Filters = _automarktFilterService.GetFilter(),
                OrderBy = _automarktFilterService.GetOrder(),
                Page = page
            };

            return _cache.GetOrFetchResult(cacheKey, () => _automarktClient.GetAutomarktAdvertisements(request), refreshCache, cacheExpiryHours);
        }

        public Task<Result<GetAutomarktAdvertisementsCountResponse>> GetAutomarktAdvertisementsCount(bool refreshCache)
        {
            const int cacheExpiryHours = 24;

            // IAutomarktFilterService.UpdateFilter removes this same key, so the count is
            // refetched after a filter change.
            const string cacheKey = "AutomarktAdvertisementsFilterCountCacheKey";
            var request = new GetAutomarktAdvertisementsCountRequest
            {
                Filters = _automarktFilterService.GetFilter()
            };

            return _cache.GetOrFetchResult(cacheKey, () => _automarktClient.GetAutomarktAdvertisementsCount(request), refreshCache, cacheExpiryHours);
        }

        public Task<Result<GetAutomarktBrandsAndModelsResponse>> GetBrandsAndModels(bool refreshCache)
        {
            const int cacheExpiryHours = 24;
            // IAutomarktFilterService reads this key to build its make and model options.
            const string cacheKey = "AutomarktBrandsAndModelsCacheKey";

            return _cache.GetOrFetchResult(cacheKey, () => _automarktClient.GetBrandsAndModels(), refreshCache, cacheExpiryHours);
        }

        public Task<Result<GetAutomarktAdvertisementResponse>> GetAutomarktAdvertisement(string vehicleId, bool refreshCache)
        {
            var request = new GetAutomarktAdvertisementRequest(vehicleId);

            const string getAutomarktAdvertResponseCacheKey = "GetAutomarktAdvertResponseCacheKey:VehicleId{0}";
            const int cacheExpiryHours = 24;

            // For example, vehicleId "abc" gives the key
            // "GetAutomarktAdvertResponseCacheKey:VehicleIdabc", so each advert is cached
            // separately.
            var cacheKey = string.Format(getAutomarktAdvertResponseCacheKey, vehicleId);

            return _cache.GetOrFetchResult(cacheKey, () => _automarktClient.GetAutomarktAdvertisement(request), refreshCache, cacheExpiryHours);
        }

        /// <summary>
        /// Returns null when there is no text, and the full text when it has at most 300
        /// characters. Otherwise the text is cut inside its first 300 characters and "..." is
        /// appended.
        /// </summary>
        public string GetTrimmedVehicleDescription(AutomarktAdvertisement automarktAdvert)
        {
            if (string.IsNullOrEmpty(automarktAdvert.FreeText))
            {
                return null;
            }

            const int maxCharacters = 300;

            if (automarktAdvert.FreeText.Length <= maxCharacters)
            {
                return automarktAdvert.FreeText;
            }

            // The cut prefers the last paragraph break, then the last line break, then exactly 300
            // characters. For example, 400 characters with "\n\n" at index 120 returns the first
            // 120 characters plus "...". A break at index 0 returns just "...".
            var lastNewLineBefore300 = automarktAdvert.FreeText.Substring(0, maxCharacters).LastIndexOf("\n\n", StringComparison.Ordinal);
            lastNewLineBefore300 = lastNewLineBefore300 == -1 ? automarktAdvert.FreeText.Substring(0, maxCharacters).LastIndexOf("\n", StringComparison.Ordinal) : lastNewLineBefore300;
            lastNewLineBefore300 = lastNewLineBefore300 == -1 ? maxCharacters : lastNewLineBefore300;

            return automarktAdvert.FreeText.Substring(0, lastNewLineBefore300) + "...";
        }

        public Task CallSeller(AutomarktAdvertisement automarktAdvert)
        {
            // Tracking and dialing start together, and the returned task completes when both do; a
            // failure in either faults it. The event is always tagged with the Hexon supplier
            // here.
            return Task.WhenAll(_automarktTrackingService.TrackCallSeller(new AutomarktEvent(automarktAdvert.VehicleId, automarktAdvert.LicensePlateNumber, AutomarktAdSupplier.Hexon)),
                _appPlatform.PlacePhoneCall(automarktAdvert.Telephone));
        }

        public async Task<ValidationResult> ValidateEmailSellerRequest(SendEmailToSellerRequest sendEmailToSellerRequest)
        {
            return await _sendEmailToSellerRequestValidator.ValidateAsync(sendEmailToSellerRequest).ConfigureAwait(false);
        }

        public async Task<Result> SendEmailToSeller(SendEmailToSellerRequest sendEmailToSellerRequest)
        {
            var sendEmailToSellerResponse = await _automarktClient.SendEmailToSeller(sendEmailToSellerRequest).ConfigureAwait(false);
            if (sendEmailToSellerResponse.IsFailure)
            {
                // Only the client's error is carried over; the response value is not used.
                return Result.Fail<Result>(sendEmailToSellerResponse.Error);
            }

            return Result.Ok();
        }

        public string GetEmailSellerTemplateText(AutomarktAdvertisement automarktAdvertisement, string fullName = "")
        {
            // A null advert is tolerated, and missing parts become empty strings.
            var brand = automarktAdvertisement?.Make ?? string.Empty;
            var model = automarktAdvertisement?.Model ?? string.Empty;
            var vehicle = $"{brand} {model}";
            // Only when both make and model are empty is the localized generic vehicle word used.
            // With just one present, the text keeps a stray space, for example "Audi ".
            if (string.IsNullOrEmpty(brand) && string.IsNullOrEmpty(model))
            {
                vehicle = AutomarktResources.Vehicle;
            }

            var licencePlate = automarktAdvertisement?.LicensePlateNumber?.ToDisplayLicensePlateNumber() ?? string.Empty;

            // The template receives the vehicle as {0}, the plate as {1} and the sender's name as
            // {2}.
            return string.Format(AutomarktResources.AutomarktMessageToSellerTemplate, vehicle, licencePlate, fullName);
        }

        private void RemoveAdvertsCache()
        {
            // This uses the same page key prefix as IAutomarktFilterService, so every cached page
            // is removed.
            var cacheKey = $"AutomarktAdvertisementsCacheKey:Page{string.Empty}";
            _cache.RemoveAllContaining(cacheKey);
        }
    }
}
