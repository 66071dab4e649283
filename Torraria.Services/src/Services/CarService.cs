/*
 * Builds car reports for a licence plate and handles the actions around them. GetCarReport
 * normalises the plate and gets a report from the report cache, or from the car client through the
 * general cache. The request for that fetch is built from the user's purchases, subscriptions,
 * default custom report and stored edition preference. The fetched DTO is used to sync the
 * matching my-car APK expiry date, then mapped to a CarReport and given ad targets, button text
 * and promotion flags. Several side calls run without being awaited. The same request builder also
 * feeds the PDF download, so both send the same entitlement flags.
 */
using AutoMapper;
using Torraria.Domain;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Domain.Models.Device;
using Torraria.Dto.CarReports;
using Torraria.Dto.Extensions;
using Torraria.Dto.VehicleData;
using Torraria.Services.APIs.CarApi;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Extensions;
using Torraria.Services.Features.VehicleData.Dtos;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Plugin.InAppBilling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Torraria.Services.Clients;

namespace Torraria.Services.Services
{
    internal class CarService : ICarService
    {
        private readonly ICarClient _carClient;

        private readonly ICarListService _carListService;

        private readonly IMyCarService _myCarService;

        private readonly IPdfService _pdfService;

        private readonly IRemoteConfigurationService _remoteConfigurationService;

        private readonly ICache _cache;

        /// <summary>
        /// Used for report presence checks, keys, reads and removals. _cache is the general store
        /// that wraps the client fetch and holds the my-car list.
        /// </summary>
        private readonly ICarReportCache _carReportCache;

        private readonly IMapper _mapper;

        private readonly IPreferencesCache _preferencesCache;

        private readonly ICustomReportService _customReportService;

        private readonly ICarEditionService _carEditionService;

        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;

        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;

        private readonly IOrderService _orderService;

        private readonly IAzureNotificationHubService _azureNotificationHubService;

        private readonly ITorrariaAccountService _torrariaAccountService;

        private readonly IVehicleSubscriptionService _vehicleSubscriptionService;

        private readonly INewsFeedService _newsFeedService;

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
            IRemoteConfigurationService remoteConfigurationService)
        {
            this._carClient = carReportClient;
            this._carListService = carListService;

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
        }

        /// <summary>
        /// Returns null for a plate that normalises to empty. If the edition service rejects the
        /// stored edition code against the report's edition option keys, the code is removed and
        /// the report is fetched again. That refetch bypasses the caches, so the new request no
        /// longer carries the rejected code.
        /// </summary>
        public async Task<CarReport> GetCarReport(string licensePlateNumber, bool refresh = false)
        {
            // Normalising first means the cache keys, edition preference and request all use the
            // same plate form.
            licensePlateNumber = licensePlateNumber.AsDefaultLicensePlateNumber();

            if (string.IsNullOrEmpty(licensePlateNumber))
            {
                return null;
            }

            // Read before the first fetch so it can be checked against what that fetch returned;
            // the request builder reads the same preference itself.
            var preferenceEditionCode = _carEditionService.GetReportPreferedEditionCode(licensePlateNumber);

            var carReport = await GetOrFetchCarReport(licensePlateNumber, refresh).ConfigureAwait(false);

            // carReport may be null here, and the key list is then passed as null.
            if(!_carEditionService.IsValidEditionCode(carReport?.EditionOptions?.Keys.ToList(), preferenceEditionCode))
            {
                _carEditionService.RemoveReportPreferedEditionCode(licensePlateNumber);
                carReport = await GetOrFetchCarReport(licensePlateNumber, refreshCache: true).ConfigureAwait(false);
            }

            // AddMyCarAdTags handles a null report itself, so this runs before the null check
            // below.
            await AddMyCarAdTags(carReport).ConfigureAwait(false);

            // When Plus features are to be disabled, every section gets the promotion flag; a null
            // report is returned untouched.
            if(carReport != null && _torrariaTierSubscriptionService.ShouldDisableTorrariaPlusFeatures())
            {
                foreach(var carReportSection in carReport.CarReportSections)
                {
                    carReportSection.DisableTorrariaPlusPromotion = true;
                }
            }

            return carReport;
        }

        /// <summary>
        /// Works in two tiers. Unless refreshCache is set, a hit in the report cache is used
        /// directly. On a miss or a null read, a request is built and the client is called through
        /// the general cache under the report key for Config.HoursCarReportCached hours. With
        /// refreshCache true, both tiers are skipped and the flag is also passed to every
        /// entitlement lookup.
        /// </summary>
        private async Task<CarReport> GetOrFetchCarReport(string licensePlateNumber, bool refreshCache = false)
        {
            CarReportDto carReportDto = null;

            if (!refreshCache && CarReportIsCached(licensePlateNumber))
            {
                carReportDto = _carReportCache.GetCarReportCache(licensePlateNumber);
                // Not awaited, so a cached report returns at once; UpdateSpotDate asks the client
                // to fail silently.
                _ = Task.Run(async () => await UpdateSpotDate(licensePlateNumber).ConfigureAwait(false));
            }

            if (carReportDto == null)
            {
                var getCarReportRequest = await GetCarReportRequest(licensePlateNumber, refreshCache)
                    .ConfigureAwait(false);

                // Both results are discarded; awaiting them makes subscription and news data load
                // before the report request is sent.
                await _vehicleSubscriptionService.GetVehicleSubscriptions(refreshCache).ConfigureAwait(false);
                await _newsFeedService.GetNewsArticles(refresh: false).ConfigureAwait(false);

                // The factory captures the request built above, so the entitlement flags in it are
                // those read on this call.
                var response = await _cache.GetOrFetch(
                    GetCarReportCacheKey(licensePlateNumber),
                    () => _carClient.GetCarReport(getCarReportRequest),
                    refresh: refreshCache,
                    hoursCached: Config.HoursCarReportCached
                    ).ConfigureAwait(false);

                carReportDto = response.Result;
            }

            // Reached when the cached or fetched response had no result; no side calls are started
            // then.
            if (carReportDto == null)
            {
                return null;
            }

            // Account and notification registration upkeep runs in the background, so returning
            // the report does not wait for either.
            _ = Task.Run(async () =>
            {
                await this._torrariaAccountService.AccountAlive().ConfigureAwait(false);
                await this._azureNotificationHubService.UpdateRegistrationIfExpired().ConfigureAwait(false);
            });

            // The APK date is synced from the DTO before mapping, so it happens even if the mapped
            // report is later changed.
            await UpdateMyCarApkDate(carReportDto).ConfigureAwait(false);

            var carReport = _mapper.Map<CarReport>(carReportDto);

            await SetBottomBarBuyPremiumButtonText(carReport).ConfigureAwait(false);

            return carReport;
        }

        /// <summary>
        /// Passes failSilently so a failed update does not surface to callers, including the
        /// background call above.
        /// </summary>
        public Task UpdateSpotDate(string licensePlateNumber)
        {
            return _carClient.UpdateSpotDate(licensePlateNumber, failSilently: true);
        }

        public void RemoveCarReportCache(string licensePlateNumber)
        {
            _carReportCache.RemoveCarReportCache(licensePlateNumber);
        }

        public void RemoveAllCarReportCaching()
        {
            _carReportCache.RemoveAllCarReportCaching();
        }

        public bool CarReportIsCached(string licensePlatenumber)
        {
            return _carReportCache.CarReportIsCached(licensePlatenumber);
        }

        public string GetCarReportCacheKey(string licensePlateNumber)
        {
            return _carReportCache.GetCarReportCacheKey(licensePlateNumber);
        }

        public string GetPrefferedReportType()
        {
            // An empty or missing stored value falls back to Config.DefaultReportType without
            // writing that default back.
            var reportType = _preferencesCache.Get(Config.PreferedReportTypeCacheKey);

            if (string.IsNullOrEmpty(reportType))
            {
                return Config.DefaultReportType;
            }

            return reportType;
        }

        /// <summary>
        /// An empty type falls back to the default. The initialised flag is only written the first
        /// time.
        /// </summary>
        public string SetPrefferedReportType(string reportType)
        {
            if (string.IsNullOrEmpty(reportType))
            {
                reportType = Config.DefaultReportType;
            }

            _preferencesCache.Insert(Config.PreferedReportTypeCacheKey, reportType);

            // Once the initialised flag is true it is not cleared anywhere here, so later calls
            // only overwrite the type.
            if (!IsReportTypeSelected())
            {
                _preferencesCache.Insert(Config.PreferedReportTypeInitializedCacheKey, true);
            }

            return reportType;
        }

        public bool IsReportTypeSelected()
        {
            return _preferencesCache.GetBool(Config.PreferedReportTypeInitializedCacheKey);
        }

        /// <summary>
        /// Stops early when there are no my-cars, none has the report's plate (exact string match),
        /// the report has no APK date, or both dates fall on the same calendar day. Comparing .Date
        /// means the same day at different times counts as unchanged and writes nothing.
        /// </summary>
        private async Task UpdateMyCarApkDate(CarReportDto carReport)
        {
            var myCars = await _myCarService.GetMyCarList().ConfigureAwait(false);

            if(myCars?.Any() != true)
            {
                return;
            }

            var myCar = myCars.FirstOrDefault(mc => mc.Car.LicensePlateNumber == carReport.Car.LicensePlateNumber);

            if(myCar == null)
            {
                return;
            }

            if(!carReport.ApkExpiryDate.HasValue)
            {
                return;
            }

            if(myCar.ApkExpiryDate.HasValue && myCar.ApkExpiryDate.Value.Date == carReport.ApkExpiryDate.Value.Date)
            {
                return;
            }

            // The projection sets the new date on the element with the matching plate and keeps
            // all other elements as they are.
            var myCarDtos = myCars.Select(mc =>
            {
                if (mc.Car.LicensePlateNumber == carReport.Car.LicensePlateNumber)
                {
                    mc.ApkExpiryDate = carReport.ApkExpiryDate;
                }

                return mc;
            }).ToList();

            // The cached my-car list is replaced before the service call, so cache readers see the
            // new date even if that call is slow or fails.
            _cache.Insert(Config.MyCarListCacheKey, myCarDtos, hoursCached: Config.HoursMyCarsCached);

            await _myCarService.UpdateMyCarApkDate(myCar).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds the user's distinct car brands and models as custom ad targets to every advert
        /// section. Reports that are null, reports without advert sections, and users with no
        /// my-cars are returned unchanged.
        /// </summary>
        private async Task<CarReport> AddMyCarAdTags(CarReport carReport)
        {
            if (carReport == null)
            {
                return carReport;
            }

            var carReportAdvertSections = carReport.CarReportSections.OfType<CarReportAdvertSectionDto>();

            if (carReportAdvertSections?.Any() != true)
            {
                return carReport;
            }

            var myCars = await _myCarService.GetMyCarList().ConfigureAwait(false);

            if (myCars?.Any() != true)
            {
                return carReport;
            }

            // GroupBy followed by Key gives each value once in first-seen order, so brands A, A, B
            // become [A, B]; cars without a Car or with an empty brand are skipped.
            var carBrands = myCars
                .Where(mc => mc.Car != null && !string.IsNullOrEmpty(mc.Car.Brand))?
                .GroupBy(mc => mc.Car.Brand)?
                .Select(mc => mc.Key)
                .ToList() ?? new List<string>();

            var carModels = myCars
                .Where(mc => mc.Car != null && !string.IsNullOrEmpty(mc.Car.Model))?
                .GroupBy(mc => mc.Car.Model)?
                .Select(mc => mc.Key)
                .ToList() ?? new List<string>();

            // Each advert section receives the same two lists under the make and model tag keys.
            foreach (var carReportAdvertSection in carReportAdvertSections)
            {
                carReportAdvertSection.CustomTargets.Add(Config.MyCarMakeAdvertTag, carBrands);
                carReportAdvertSection.CustomTargets.Add(Config.MyCarModelAdvertTag, carModels);
            }

            return carReport;
        }

        /// <summary>
        /// Delegates by plate, so the report is looked up again rather than taken from the Car
        /// object.
        /// </summary>
        public Task<bool> AddCarToMyCars(Car car)
        {
            return AddCarToMyCars(car.LicensePlateNumber);
        }

        public async Task<bool> AddCarToList(CarList carList, string licensePlateNumber)
        {
            // The report comes through GetCarReport, so it may be cached and has the edition check
            // applied before the list service receives it.
            var carReport = await GetCarReport(licensePlateNumber).ConfigureAwait(false);

            return await _carListService.AddCarToList(carList, licensePlateNumber, carReport).ConfigureAwait(false);
        }

        public async Task<bool> AddCarToMyCars(string licensePlateNumber)
        {
            var carReport = await GetCarReport(licensePlateNumber).ConfigureAwait(false);
            return await _myCarService.AddCarToMyCars(carReport).ConfigureAwait(false);
        }

        public void SetCarReportSectionExpandend(ReportSectionType reportSectionType, bool expanded)
        {
            _carReportCache.SetCarReportSectionExpandend(reportSectionType, expanded);
        }

        public List<ReportSectionType> GetCarReportExpandedSections()
        {
            return _carReportCache.GetCarReportExpandedSections();
        }

        /// <summary>
        /// Ends silently when storage write permission is not granted or the download fails. The
        /// file name is the display plate, then "_Premium" when the request is premium, then "_"
        /// and the custom report title with spaces turned into hyphens. For example, plate
        /// AB-12-CD, premium, title "Full check" gives AB-12-CD_Premium_Full-check.
        /// </summary>
        public async Task DownloadPdf(string licensePlateNumber)
        {
            var statusStorageWrite = await Permissions.RequestAsync<Permissions.StorageWrite>().ConfigureAwait(false);

            if (statusStorageWrite != PermissionStatus.Granted)
            {
                return;
            }

            // Built without refresh, so the entitlement flags may come from cached lookups.
            var getCarReportRequest = await GetCarReportRequest(licensePlateNumber).ConfigureAwait(false);
            var downloadPdfReportResponse = await _carClient.DownloadPdf(getCarReportRequest).ConfigureAwait(false);

            if (!downloadPdfReportResponse.IsSuccess)
            {
                return;
            }

            var fileName = licensePlateNumber.ToDisplayLicensePlateNumber();

            if (getCarReportRequest.IsPremium)
            {
                fileName += "_Premium";
            }

            if (getCarReportRequest.CustomReportId.HasValue)
            {
                fileName += "_";
                // Needed only for the title; the id comes from the same request so the name
                // matches the downloaded content.
                var customReport = await _customReportService.GetCustomReport(getCarReportRequest.CustomReportId.Value).ConfigureAwait(false);
                fileName += customReport.Title.Replace(" ", "-");
            }

            await _pdfService.SaveAndView(fileName: fileName, contentType: "application/pdf", stream: downloadPdfReportResponse.MemoryStream, context: PDFOpenContext.AppDataDirectory).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds a request from the default custom report id and the stored edition preference
        /// (sent as atlCode). The premium flag is set by a purchased premium report or by list
        /// premium. Plus subscription and TCO ownership are also included. refreshCache is passed
        /// to each lookup so a forced refresh also refreshes entitlements.
        /// </summary>
        private async Task<GetCarReportRequest> GetCarReportRequest(string licensePlateNumber, bool refreshCache = false)
        {
            var customReportId = await _customReportService.GetDefaultCustomReportId().ConfigureAwait(false);
            var cachedEditionPreference = _carEditionService.GetReportPreferedEditionCode(licensePlateNumber);

            // The || short-circuits, so the list premium check runs only when no premium purchase
            // is found.
            var isPremium = await _orderService.HasPurchasedPremiumReport(licensePlateNumber, refreshCache).ConfigureAwait(false) ||
                            await _carListService.HasPremium(licensePlateNumber, refreshCache).ConfigureAwait(false);

            var isTorrariaPlus = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(refreshCache).ConfigureAwait(false);

            var hasTco = await _totalCostOfOwnershipService.HasTotalCostOfOwnership(licensePlateNumber, refreshCache).ConfigureAwait(false);

            return new GetCarReportRequest(
                functionKey: Config.GetCarReportFunctionKey,
                licensePlateNumber: licensePlateNumber,
                isPremium: isPremium,
                isTorrariaPlusSubscriber: isTorrariaPlus,
                hasTcoReport: hasTco,
                atlCode: cachedEditionPreference, customReportId: customReportId);
        }

        public Task<CarReportConfig> GetCarReportConfig()
        {
            return _remoteConfigurationService.GetAsync<CarReportConfig>();
        }

        /// <summary>
        /// A null request fails at once without calling the client. Otherwise the request is mapped
        /// to a DTO, sent, and the response mapped back. A null mapped response becomes a failure
        /// whose message includes the request's detailed string.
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

        private async Task SetBottomBarBuyPremiumButtonText(CarReport carReport)
        {
            var carReportConfig = await GetCarReportConfig().ConfigureAwait(false);

            // Remote config overrides the mapped text only when it is non-empty; a missing config
            // or empty text keeps what mapping produced.
            carReport.BuyPremiumButtonText = string.IsNullOrEmpty(carReportConfig?.BottomBarBuyPremiumButtonText)
                ? carReport.BuyPremiumButtonText
                : carReportConfig?.BottomBarBuyPremiumButtonText;
        }
    }
}
