/*
 * Builds the car report for a license plate and prepares it for display. GetCarReport normalizes
 * the plate and loads the report through GetOrFetchCarReport, which takes it from the report cache
 * or from the car client. If the stored preferred edition is not among the report's edition
 * options, it fetches again with a forced refresh. GetCarReportRequest builds the client request
 * from many services, passing each the same refresh flag. After the DTO is mapped to the domain
 * model, remote-configuration values override the buy-premium button text, the advert unit ids and
 * the remove-ad text. Some side calls run in the background without being awaited, while the
 * user's own car list gets the report's APK expiry date before the report is returned.
 */
using AutoMapper;
using Flurl;
using Torraria.Domain;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Dto.CarReports;
using Torraria.Dto.Extensions;
using Torraria.Dto.VehicleData;
using Torraria.Services.APIs.CarApi;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients;
using Torraria.Services.Extensions;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Features.RemoteConfiguration.Service;
using Torraria.Services.Features.VehicleData.Dtos;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Polly;
using Polly.Caching;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Torraria.Services.Features.CarReports.Service
{
    /// <summary>
    /// Combines the car client, several caches and user-state services into one entry point for
    /// fetching, caching, listing and downloading car reports, and for the preferred report type.
    /// </summary>
    internal sealed class CarService : ICarService
    {
        /// <summary>
        /// Source of report, PDF, vehicle-type and spot-date calls; every network round trip for a
        /// report goes through this client.
        /// </summary>
        readonly ICarClient _carClient;
        readonly ICarListService _carListService;
        readonly ICache _cache;
        readonly ICarReportCache _carReportCache;
        readonly IMapper _mapper;
        readonly IPreferencesCache _preferencesCache;
        readonly ICustomReportService _customReportService;
        readonly ICarEditionService _carEditionService;
        readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        readonly IOrderService _orderService;
        readonly IAzureNotificationHubService _azureNotificationHubService;
        readonly ITorrariaAccountService _torrariaAccountService;
        readonly IVehicleSubscriptionService _vehicleSubscriptionService;
        readonly INewsFeedService _newsFeedService;
        readonly IMyCarService _myCarService;
        readonly IPdfService _pdfService;
        readonly IRemoteConfigurationService _remoteConfigurationService;
        readonly IPersonaService _personaService;
        readonly IMarketValuationService _marketValuationService;

        /// <summary>
        /// Only stores the injected services and calls none of them, so constructing the class has
        /// no side effects.
        /// </summary>
        public CarService(
            ICarClient carReportClient,
            ICarListService carListService,
            ICache cache,
            ICarReportCache carReportCache,
            IMapper mapper,
            IPreferencesCache preferencesCache,
            ICustomReportService customReportService,
            ICarEditionService carEditionService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            IOrderService orderService,
            IAzureNotificationHubService azureNotificationHubService,
            ITorrariaAccountService torrariaAccountService,
            IVehicleSubscriptionService vehicleSubscriptionService,
            INewsFeedService newsFeedService,
            IMyCarService myCarService,
            IPdfService pdfService,
            IRemoteConfigurationService remoteConfigurationService,
            IPersonaService personaService,
            IMarketValuationService marketValuationService)
        {
            _carClient = carReportClient;
            _carListService = carListService;
            _cache = cache;
            _carReportCache = carReportCache;
            _mapper = mapper;
            _preferencesCache = preferencesCache;
            _customReportService = customReportService;
            _carEditionService = carEditionService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _orderService = orderService;
            _azureNotificationHubService = azureNotificationHubService;
            _torrariaAccountService = torrariaAccountService;
            _vehicleSubscriptionService = vehicleSubscriptionService;
            _newsFeedService = newsFeedService;
            _myCarService = myCarService;
            _pdfService = pdfService;
            _remoteConfigurationService = remoteConfigurationService;
            _personaService = personaService;
            _marketValuationService = marketValuationService;
        }

        public async Task<CarReport> GetCarReport(String licensePlateNumber, Boolean refresh = false)
        {
            // The normalized plate is used from here on for cache keys, edition preferences and
            // requests, so callers may pass a plate in any format this extension accepts.
            licensePlateNumber = licensePlateNumber.AsDefaultLicensePlateNumber();

            // An empty result after normalization yields null instead of a request with an empty
            // plate.
            if (String.IsNullOrEmpty(licensePlateNumber))
            {
                return null;
            }

            var carReport = await GetOrFetchCarReport(licensePlateNumber, refresh).ConfigureAwait(false);

            if (carReport == null)
            {
                return null;
            }

            // The preferred edition code is per plate and can become stale when the report's
            // edition options change.
            var reportPreferedEditionCode = _carEditionService.GetReportPreferedEditionCode(licensePlateNumber);

            // When the stored code is not one of the report's edition keys, it is removed and the
            // report is fetched again with refresh forced. GetCarReportRequest reads the
            // preference again, so the second request is sent without the removed code. That
            // second fetch may return null, which is why the null-conditional check below is
            // needed.
            if (!_carEditionService.IsValidEditionCode(carReport.EditionOptions.Keys.ToList(), reportPreferedEditionCode))
            {
                _carEditionService.RemoveReportPreferedEditionCode(licensePlateNumber);
                carReport = await GetOrFetchCarReport(licensePlateNumber, true).ConfigureAwait(false);
            }

            // Every section gets its Torraria Plus promotion disabled when the tier service asks
            // for it; a report without sections is left as is.
            if (carReport?.CarReportSections != null && _torrariaTierSubscriptionService.ShouldDisableTorrariaPlusFeatures())
            {
                foreach (var carReportSection in carReport.CarReportSections)
                {
                    carReportSection.DisableTorrariaPlusPromotion = true;
                }
            }

            // Advert ids and remove-ad text are applied only to the final report, after any
            // edition re-fetch. Each call reads its own remote configuration and returns early on
            // a null report.
            await SetAdvertIds(carReport).ConfigureAwait(false);
            await SetAdvertRemoveAdText(carReport).ConfigureAwait(false);

            return carReport;
        }

        public void RemoveCarReportCache(String licensePlateNumber)
        {
            _carReportCache.RemoveCarReportCache(licensePlateNumber);
        }

        public Boolean CarReportIsCached(String licensePlateNumber)
        {
            return _carReportCache.CarReportIsCached(licensePlateNumber);
        }

        public String GetCarReportCacheKey(String licensePlateNumber)
        {
            return _carReportCache.GetCarReportCacheKey(licensePlateNumber);
        }

        /// <summary>
        /// Falls back to Config.DefaultReportType when nothing, or an empty string, is stored under
        /// the preference key.
        /// </summary>
        public String GetPreferredReportType()
        {
            var reportCodeKey = _preferencesCache.Get("PreferedReportTypeCacheKey");

            if (String.IsNullOrEmpty(reportCodeKey))
            {
                return Config.DefaultReportType;
            }

            return reportCodeKey;
        }

        /// <summary>
        /// An empty or null argument is stored as the default type, and the value actually stored
        /// is returned to the caller.
        /// </summary>
        public String SetPreferredReportType(String reportType)
        {
            if (String.IsNullOrEmpty(reportType))
            {
                reportType = Config.DefaultReportType;
            }

            // overrideExpiry is passed so the new choice replaces the previous entry.
            _preferencesCache.Insert(
                key: "PreferedReportTypeCacheKey",
                value: reportType,
                overrideExpiry: true);

            // The initialized flag is written only while it is still false, so later calls skip
            // the second write. IsReportTypeSelected reads this flag.
            if (!IsReportTypeSelected())
            {
                _preferencesCache.Insert(
                    key: "PreferedReportTypeInitializedCacheKey",
                    value: true);
            }

            return reportType;
        }

        /// <summary>
        /// Delegates to the plate overload, which loads the report before adding it.
        /// </summary>
        public Task<Boolean> AddCarToMyCars(Car car)
        {
            return AddCarToMyCars(car.LicensePlateNumber);
        }

        /// <summary>
        /// Loads the report first, which may hit the network, because the list service needs it;
        /// returns false when no report can be obtained.
        /// </summary>
        public async Task<Boolean> AddCarToList(Domain.Models.CarLists.CarList carList, String licensePlateNumber)
        {
            var carReport = await GetCarReport(licensePlateNumber).ConfigureAwait(false);

            if (carReport == null)
            {
                return false;
            }

            return await _carListService.AddCarToList(carList, licensePlateNumber, carReport).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns false without contacting the my-car service when the plate is empty or no report
        /// is found.
        /// </summary>
        public async Task<Boolean> AddCarToMyCars(String licensePlateNumber)
        {
            var carReport = await GetCarReport(licensePlateNumber).ConfigureAwait(false);

            if (carReport == null)
            {
                return false;
            }

            return await _myCarService.AddCarToMyCars(carReport).ConfigureAwait(false);
        }

        public void SetCarReportSectionExpanded(ReportSectionType reportSectionType, Boolean expanded)
        {
            _carReportCache.SetCarReportSectionExpandend(reportSectionType, expanded);
        }

        public List<ReportSectionType> GetCarReportExpandedSections()
        {
            return _carReportCache.GetCarReportExpandedSections();
        }

        /// <summary>
        /// Returns silently if storage-write permission is not granted or the download fails, so
        /// callers get no signal either way.
        /// </summary>
        public async Task DownloadPdf(String licensePlateNumber)
        {
            var status = await Permissions.RequestAsync<Permissions.StorageWrite>().ConfigureAwait(false);

            if (status != PermissionStatus.Granted)
            {
                return;
            }

            // Uses the same request as a report fetch, without refresh, so the PDF matches the
            // premium and custom-report state the report would have.
            var getCarReportRequest = await GetCarReportRequest(licensePlateNumber).ConfigureAwait(false);
            var downloadPdfReportResponse = await _carClient.DownloadPdf(getCarReportRequest).ConfigureAwait(false);

            if (!downloadPdfReportResponse.IsSuccess)
            {
                return;
            }

            // Example of the name: a premium request with custom report title "My Report" gives
            // the display plate followed by "_Premium_My-Report".
            var fileName = licensePlateNumber.ToDisplayLicensePlateNumber();

            if (getCarReportRequest.IsPremium)
            {
                fileName += "_Premium";
            }

            if (getCarReportRequest.CustomReportId.HasValue)
            {
                fileName += "_";
                // The custom report is looked up only to build the file name; spaces in its title
                // become dashes.
                var customReport = await _customReportService.GetCustomReport(getCarReportRequest.CustomReportId.Value).ConfigureAwait(false);
                fileName += customReport.Title.Replace(" ", "-");
            }

            await _pdfService.SaveAndView(
                fileName: fileName,
                contentType: "application/pdf",
                steam: downloadPdfReportResponse.MemoryStream).ConfigureAwait(false);
        }

        /// <summary>
        /// Never returns null; a missing remote configuration gives a default-constructed
        /// CarReportConfig.
        /// </summary>
        public async Task<CarReportConfig> GetCarReportConfig()
        {
            var carReportConfig = await _remoteConfigurationService.GetAsync<CarReportConfig>().ConfigureAwait(false);
            carReportConfig ??= new CarReportConfig();

            return carReportConfig;
        }

        /// <summary>
        /// Maps the request to a DTO, calls the client and maps the response back. A null mapped
        /// response becomes a failed Result carrying the request's detailed string.
        /// </summary>
        public async Task<Result<GetVehicleTypeResponse>> GetVehicleType(GetVehicleTypeRequest getVehicleTypeRequest)
        {
            if (getVehicleTypeRequest == null)
            {
                return Result.Fail<GetVehicleTypeResponse>("GetVehicleTypeRequest parameter is null");
            }

            var getVehicleTypeRequestDto = _mapper.Map<GetVehicleTypeRequestDto>(getVehicleTypeRequest);
            var getVehicleTypeResponseDto = await _carClient.GetVehicleType(getVehicleTypeRequestDto).ConfigureAwait(false);
            var getVehicleTypeResponse = _mapper.Map<GetVehicleTypeResponse>(getVehicleTypeResponseDto);

            return getVehicleTypeResponse != null
                    ? Result.Ok(getVehicleTypeResponse)
                    : Result.Fail<GetVehicleTypeResponse>($"Failed get vehicle type for: {getVehicleTypeRequest.ToDetailedString()}");
        }

        /// <summary>
        /// True once SetPreferredReportType has stored the initialized flag.
        /// </summary>
        public Boolean IsReportTypeSelected()
        {
            return _preferencesCache.GetBool("PreferedReportTypeInitializedCacheKey");
        }

        /// <summary>
        /// Returns the mapped report or null. Only a DTO read from the report cache or returned by
        /// the cache-backed fetch is mapped, and the APK sync and button-text steps run only for a
        /// non-null DTO.
        /// </summary>
        async Task<CarReport> GetOrFetchCarReport(String licensePlateNumber, Boolean refreshCache = false)
        {
            CarReportDto carReportDto = null;

            // On a cache hit without refresh the stored DTO is used, and the spot date is updated
            // in the background without delaying the result.
            if (!refreshCache && CarReportIsCached(licensePlateNumber))
            {
                carReportDto = _carReportCache.GetCarReportCache(licensePlateNumber);

                _ = Task.Run(async () =>
                {
                    await UpdateSpotDate(licensePlateNumber).ConfigureAwait(false);
                });
            }

            // Reached on a refresh, a cache miss, or a cached entry that reads back as null.
            if (carReportDto == null)
            {
                // The request is built before the fetch delegate because building it awaits
                // several services, while the delegate only returns the client task.
                var getCarReportRequest = await GetCarReportRequest(licensePlateNumber, refreshCache).ConfigureAwait(false);

                // Vehicle subscriptions and news articles are loaded before the report is fetched;
                // their results are not used here.
                await _vehicleSubscriptionService.GetVehicleSubscriptions(refreshCache: refreshCache).ConfigureAwait(false);
                await _newsFeedService.GetNewsArticles(fetchLatestArticles: false).ConfigureAwait(false);

                // The response is stored under the same key that CarReportIsCached and
                // RemoveCarReportCache use, for 12 hours, and refreshCache forces a new fetch.
                var getOrFetchResponse = await _cache.GetOrFetch<CarReportDto>(
                        key: GetCarReportCacheKey(licensePlateNumber),
                        fetch: () =>
                        {
                            return _carClient.GetCarReport(getCarReportRequest);
                        },
                        refreshCache,
                        cacheTimeInHours: 12)
                        .ConfigureAwait(false);

                carReportDto = getOrFetchResponse.Result;
            }

            // A missing DTO ends here, before any background calls or APK sync.
            if (carReportDto == null)
            {
                return null;
            }

            // The account-alive call and the notification registration check run in the background
            // in that order, and the report does not wait for them.
            _ = Task.Run(async () =>
            {
                await _torrariaAccountService.AccountAlive().ConfigureAwait(false);
                await _azureNotificationHubService.UpdateRegistrationIfExpired().ConfigureAwait(false);
            });

            // The APK sync uses the DTO before mapping, so it sees the raw expiry date from the
            // report.
            await UpdateMyCarApkDate(carReportDto).ConfigureAwait(false);

            var carReport = _mapper.Map<CarReport>(carReportDto);

            await SetBottomBarBuyPremiumButtonText(carReport).ConfigureAwait(false);

            return carReport;
        }

        Task UpdateSpotDate(String licensePlateNumber)
        {
            return _carClient.UpdateSpotDate(
                licensePlateNumber: licensePlateNumber,
                isSilentUpdate: true);
        }

        /// <summary>
        /// Copies the report's APK expiry date into the stored my-car list. It returns early when
        /// the list is empty, the plate is not in the list, the report has no date, or both dates
        /// fall on the same calendar day; times of day are ignored.
        /// </summary>
        async Task UpdateMyCarApkDate(CarReportDto carReport)
        {
            var myCarList = await _myCarService.GetMyCarList().ConfigureAwait(false);

            if (!myCarList.Any())
            {
                return;
            }

            var myCar = myCarList.FirstOrDefault(mc => mc.Car.LicensePlateNumber == carReport.Car.LicensePlateNumber);

            if (myCar == null)
            {
                return;
            }

            if (!carReport.ApkExpiryDate.HasValue)
            {
                return;
            }

            if (myCar.ApkExpiryDate.HasValue)
            {
                if (myCar.ApkExpiryDate.Value.Date == carReport.ApkExpiryDate.Value.Date)
                {
                    return;
                }
            }

            // Select sets the new date on the matching entries and keeps all others unchanged,
            // producing the full list to store.
            var updatedMyCarList = myCarList.Select(mc =>
            {
                if (mc.Car.LicensePlateNumber == carReport.Car.LicensePlateNumber)
                {
                    mc.ApkExpiryDate = carReport.ApkExpiryDate;
                }

                return mc;
            })
            .ToList();

            // The list is cached for 24 * 7 = 168 hours, then the my-car service is told about the
            // updated car.
            _cache.Insert("MyCarListCacheKey", updatedMyCarList, 24 * 7);
            await _myCarService.UpdateMyCarApkDate(myCar).ConfigureAwait(false);
        }

        /// <summary>
        /// All lookups are awaited one after another, and refreshCache is passed to the services
        /// that take it, so a forced report refresh also refreshes the purchase and subscription
        /// state.
        /// </summary>
        async Task<GetCarReportRequest> GetCarReportRequest(String licensePlateNumber, Boolean refreshCache = false)
        {
            var latestCustomReportId = await _customReportService.GetDefaultCustomReportId().ConfigureAwait(false);
            var reportPreferedEditionCode = _carEditionService.GetReportPreferedEditionCode(licensePlateNumber);

            var haveAlreadyPurchasedPremiumReport = await _orderService.HasPurchasedPremiumReport(licensePlateNumber, refreshCache).ConfigureAwait(false);

            // Premium counts as owned if either orders or the car list report it; the car list is
            // asked only when orders say no.
            if (!haveAlreadyPurchasedPremiumReport)
            {
                haveAlreadyPurchasedPremiumReport = await _carListService.HasPremium(licensePlateNumber, refreshCache).ConfigureAwait(false);
            }

            var hasActiveTorrariaTierSubscription = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(refreshCache).ConfigureAwait(false);
            var hasTotalCostOfOwnership = await _totalCostOfOwnershipService.HasTotalCostOfOwnership(licensePlateNumber, refreshCache).ConfigureAwait(false);
            var lastPremiumPurchaseDate = _orderService.LastPremiumPurchaseDate();
            // carCount is null when the history list is null, not zero.
            var carCount = (await _carListService.GetHistoryCarList().ConfigureAwait(false))?.Cars.Count;

            // requestConfigs is null when no remote request configuration exists.
            var carReportRequestConfig = await _remoteConfigurationService.GetAsync<CarReportRequestConfig>().ConfigureAwait(false);
            var userPersonaId = _personaService.GetUsersPersonaId();

            var userHasMarketValuation = await _marketValuationService.HasMarketValuation(licensePlateNumber).ConfigureAwait(false);

            var getCarReportRequest = new GetCarReportRequest(
                secureAccessToken: "CAR_API_SECURE_ACCESS_TOKEN",
                licensePlateNumber: licensePlateNumber,
                isPremium: haveAlreadyPurchasedPremiumReport,
                hasTorrariaPlus: hasActiveTorrariaTierSubscription,
                hasTotalCostOfOwnership: hasTotalCostOfOwnership,
                reportType: reportPreferedEditionCode,
                customReportId: latestCustomReportId,
                lastPremiumPurchaseDate: lastPremiumPurchaseDate,
                carCount: carCount,
                requestConfigs: carReportRequestConfig?.Configs,
                userPersonaId: userPersonaId,
                userHasMarketValuation: userHasMarketValuation);

            return getCarReportRequest;
        }

        /// <summary>
        /// The configured bottom-bar text replaces the report's own text only when it is non-empty;
        /// otherwise the mapped text stays.
        /// </summary>
        async Task SetBottomBarBuyPremiumButtonText(CarReport carReport)
        {
            if (carReport == null)
            {
                return;
            }

            var carReportConfig = await _remoteConfigurationService.GetAsync<CarReportConfig>().ConfigureAwait(false);

            carReport.BuyPremiumButtonText = !String.IsNullOrEmpty(carReportConfig?.BottomBarBuyPremiumButtonText)
                ? carReportConfig?.BottomBarBuyPremiumButtonText
                : carReport.BuyPremiumButtonText;
        }

        /// <summary>
        /// Sets the ad unit ids of up to three advert sections from remote configuration; nothing
        /// changes when the report or the configuration is null.
        /// </summary>
        async Task SetAdvertIds(CarReport carReport)
        {
            if (carReport == null)
            {
                return;
            }

            var carReportAdsConfig = await _remoteConfigurationService.GetAsync<CarReportAdsConfig>().ConfigureAwait(false);

            if (carReportAdsConfig == null)
            {
                return;
            }

            // Skips empty ids and sections that are missing or not CarReportAdvertSection. Only
            // the first section of the given type is changed, and Android and iOS receive the same
            // id.
            void setAdvertDFPAdUnitId(ReportSectionType reportSectionType, String advertId)
            {
                if (String.IsNullOrEmpty(advertId))
                {
                    return;
                }

                var advertSection = carReport.CarReportSections?.FirstOrDefault(crs => crs.ReportSectionType == reportSectionType) as CarReportAdvertSection;

                if (advertSection == null)
                {
                    return;
                }

                advertSection.DFPAdUnitIdAndroid = advertId;
                advertSection.DFPAdUnitIdIOS = advertId;
            }

            // Each position is handled on its own, so a missing id or section for one position
            // does not affect the others.
            setAdvertDFPAdUnitId(Dto.CarReports.ReportSectionType.DIRECT_CAR_TOP_ADVERT, carReportAdsConfig.TopAdvertId);
            setAdvertDFPAdUnitId(Dto.CarReports.ReportSectionType.DirectCarMidAdvert, carReportAdsConfig.MidAdvertId);
            setAdvertDFPAdUnitId(Dto.CarReports.ReportSectionType.DIRECT_CAR_BODTTOM_ADVERT, carReportAdsConfig.BottomAdvertId);
        }

        /// <summary>
        /// Gives every advert section the configured remove-ad text, even an empty one. A report
        /// without sections is treated as having no advert sections.
        /// </summary>
        async Task SetAdvertRemoveAdText(CarReport carReport)
        {
            if (carReport == null)
            {
                return;
            }

            var carReportRemoveAdTextConfig = await _remoteConfigurationService.GetAsync<CarReportRemoveAdTextConfig>().ConfigureAwait(false);

            if (carReportRemoveAdTextConfig == null)
            {
                return;
            }

            var advertSection = carReport.CarReportSections?.OfType<CarReportAdvertSection>() ?? Enumerable.Empty<CarReportAdvertSection>();

            foreach (var entry in advertSection)
            {
                entry.RemoveAdText = carReportRemoveAdTextConfig.Text;
            }
        }
    }
}
