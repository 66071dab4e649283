/*
 * Looks up nearby parking spots and search predictions through the parking client, and starts,
 * stops and tracks paid parking sessions and their payment mandate. Almost every session operation
 * first checks that a user token is in secure storage and then that the cached or fetched Ulu
 * account flag is true; when either check fails, it returns an empty, false or null result without
 * calling the client. Parking state is held in the parking cache: the current summary, receipt
 * history, mandate status, account flag, selected vehicle and reminder settings. Many methods
 * write to this state, so a later call sees an earlier one's changes. The cached summary must
 * exist before CreateParking, which fills it in from the server response and marks it started.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Parking;
using Torraria.Dto.Parking;
using Torraria.Dto.Parking.UluDtos;
using Torraria.Dto.Payments;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Xamarin.Essentials;
using Location = Xamarin.Essentials.Location;

namespace Torraria.Services.Services
{
    internal class ParkingService : IParkingService, IUserDataCommandListener
    {
        /// <summary>
        /// Only the parking cache holds state between calls; the other collaborators are used for
        /// one-off lookups, mapping or remote configuration.
        /// </summary>
        private readonly IParkingClient _parkingClient;
        private readonly IDeviceLocationService _deviceLocationService;
        private readonly IParkingCache _parkingCache;
        private readonly ICarListService _carListService;
        private readonly IMyCarService _myCarService;
        private readonly IMapper _mapper;
        private readonly ISecureCache _secureCache;
        private readonly IRemoteConfigurationService _remoteConfigurationService;

        public ParkingService(
            IParkingClient parkingClient,
            IDeviceLocationService deviceLocationService,
            IParkingCache parkingCache,
            ICarListService carListService,
            IMyCarService myCarService,
            IMapper mapper,
            ISecureCache secureCache,
            IRemoteConfigurationService remoteConfigurationService)
        {
            _parkingClient = parkingClient;
            _deviceLocationService = deviceLocationService;
            _parkingCache = parkingCache;
            _carListService = carListService;
            _myCarService = myCarService;
            _mapper = mapper;
            _secureCache = secureCache;
            _remoteConfigurationService = remoteConfigurationService;
        }

        public async Task<List<ParkingSpot>> GetParkingSpots(double latitude, double longitude,
            int searchRadius = 0)
        {
            // Zero means the caller gave no radius, so the configured default radius replaces it;
            // other values, including negative ones, are sent unchanged.
            if (searchRadius == 0)
            {
                searchRadius = Config.ParkingSearchRadiusInMeters;
            }

            var request =
                new GetNearbyParkingSpotsRequestDto
                {
                    Latitude = latitude,
                    Longitude = longitude,
                    SearchRadius = searchRadius
                };

            var response = await _parkingClient
                .GetNearbyParkingSpots(request)
                .ConfigureAwait(false);

            // A null response, or a null Parkings or spot collection at any level, yields an empty
            // list rather than null, so callers can count or iterate the result without null
            // checks.
            if (response?.Parkings?.ParkingSpots == null)
            {
                return new List<ParkingSpot>();
            }

            var mappedList = _mapper.Map<List<ParkingSpot>>(response.Parkings.ParkingSpots.ToList());
            return mappedList;
        }

        public async Task<List<ParkingSpot>> GetParkingSpots(
            Torraria.Domain.Models.Location location)
        {
            // Without a location the search falls back to the configured default coordinates
            // rather than failing.
            if (location == null)
            {
                return await GetDefaultParkingSpots()
                    .ConfigureAwait(false);
            }

            var latitude = location.Latitude;
            var longitude = location.Longitude;

            var parkingSpots = await GetParkingSpots(latitude, longitude)
                .ConfigureAwait(false);

            return parkingSpots;
        }

        public async Task<ParkingSpot> GetParkingSpot(double latitude, double longitude)
        {
            // A radius of 2 asks only for spots almost exactly at the given point; the closest of
            // the results is then chosen locally.
            var parkingSpots = await GetParkingSpots(latitude, longitude, 2)
                .ConfigureAwait(false);

            if (parkingSpots == null || parkingSpots.Count == 0)
            {
                return null;
            }

            // A single result needs no distance comparison.
            if (parkingSpots?.Count == 1)
            {
                return parkingSpots[0];
            }

            var closestParkingSpotToLocation = parkingSpots[0];
            var closestParkingSpotLocation = GetLocation(closestParkingSpotToLocation);

            var closestParkingSpotDistance = GetLocationsDistance(latitude, longitude, closestParkingSpotLocation);

            // Index 0 is compared with itself again, which changes nothing. The strict
            // greater-than test keeps the earlier spot on ties: for distances 0.003, 0.001 and
            // 0.001 km the second spot wins. A spot whose coordinates fail to parse is measured
            // from (0, 0), so it loses to any spot that parsed and lies nearer the search point.
            foreach (var nextParkingSpot in parkingSpots)
            {
                var nextParkingSpotLocation = GetLocation(nextParkingSpot);
                var nextParkingSpotDistance = GetLocationsDistance(latitude, longitude, nextParkingSpotLocation);

                if (!(closestParkingSpotDistance > nextParkingSpotDistance))
                {
                    continue;
                }

                closestParkingSpotDistance = nextParkingSpotDistance;
                closestParkingSpotToLocation = nextParkingSpot;
            }

            return closestParkingSpotToLocation;
        }

        public async Task<List<ParkingSpot>> GetDeviceLocationParkingSpots()
        {
            // The device location may be null, and the Location overload then searches at the
            // default coordinates.
            var deviceLocation = await _deviceLocationService.GetDeviceLocation().ConfigureAwait(false);
            return await GetParkingSpots(deviceLocation).ConfigureAwait(false);
        }

        public async Task<List<ParkingSpot>> GetDefaultParkingSpots()
        {
            return await GetParkingSpots(
                    latitude: Config.ParkingDefaultLocationLatitude,
                    longitude: Config.ParkingDefaultLocationLongitude)
                .ConfigureAwait(false);
        }

        public async Task<string> CreatePaymentMandateUrl()
        {
            // Without a stored user token no mandate is requested, and the empty string tells the
            // caller there is no URL to open.
            var accountExists = await HasTorrariaAccount().ConfigureAwait(false);

            if (!accountExists)
            {
                return string.Empty;
            }

            var response = await _parkingClient
                .CreatePaymentAccount()
                .ConfigureAwait(false);

            if (!response.Success)
            {
                return string.Empty;
            }

            var redirectUrl = response.RedirectUrl;
            return redirectUrl;
        }

        public async Task<bool> CancelPaymentMandate()
        {
            var hasUluAccount = await GetOrFetchHasUluAccount().ConfigureAwait(false);

            if (!hasUluAccount)
            {
                return false;
            }

            // A mandate is never cancelled while a parking is active, since stopping that parking
            // needs a confirmed mandate.
            var isCurrentlyParked = await IsCurrentlyParked().ConfigureAwait(false);

            if (isCurrentlyParked)
            {
                return false;
            }

            var response = await _parkingClient
                .CancelPaymentAccount()
                .ConfigureAwait(false);

            if (!response.Success)
            {
                return false;
            }

            // After cancelling, the cached status is set to Unknown so the next mandate check
            // treats it as inactive and fetches it again.
            _parkingCache.UpdateParkingMandatePaymentStatus(PaymentStatus.Unknown);
            return true;
        }

        public async Task<bool> HasTorrariaAccount()
        {
            var userToken = await _secureCache
                .Get(Config.TorrariaUserTokenCacheKey)
                .ConfigureAwait(false);

            // A null or empty token counts as no account; the token value itself is not checked
            // here.
            return !string.IsNullOrEmpty(userToken);
        }

        public async Task<List<ParkingReceipt>> GetParkingHistory(bool refresh = false, bool failSilently = false)
        {
            var hasUluAccount = await GetOrFetchHasUluAccount(refresh, failSilently).ConfigureAwait(false);

            // With no Ulu account, a refresh also clears any stored history so receipts from an
            // earlier account are not shown; without refresh the cache is left alone and an empty
            // list is returned.
            if (!hasUluAccount)
            {
                if (refresh)
                {
                    RemoveParkingHistoryCache();
                }
                return new List<ParkingReceipt>();
            }

            var parkingHistory = await _parkingCache
                .GetOrFetchParkingHistory(refresh, failSilently)
                .ConfigureAwait(false);

            return parkingHistory;
        }

        public async Task<int> GetParkingHistoryCount()
        {
            var hasUluAccount = await GetOrFetchHasUluAccount().ConfigureAwait(false);

            if (!hasUluAccount)
            {
                return 0;
            }

            var history = await GetParkingHistory().ConfigureAwait(false);
            return history?.Count ?? 0;
        }

        public async Task<ParkingReceipt> GetLastParkingReceipt()
        {
            var history = await GetParkingHistory()
                .ConfigureAwait(false);

            // Receipts are ordered newest first by start time. First throws
            // InvalidOperationException when the history is empty, including when there is no Ulu
            // account.
            var orderedHistory = history
                .OrderByDescending(pr => pr.StartTime);

            return orderedHistory.First();
        }

        public async Task<StopParkingResultStatus> StopCurrentParking()
        {
            // The mandate and active parking are both refreshed from the server, so a stale cache
            // can neither allow nor block the stop.
            var hasConfirmedMandate = await GetOrFetchParkingMandatePaymentStatus(refresh: true)
                .ConfigureAwait(false);

            if (!hasConfirmedMandate)
            {
                return StopParkingResultStatus.MandateNotVerified;
            }

            var isParked = await GetOrFetchActiveParking(refresh: true).ConfigureAwait(false);

            if (isParked == null)
            {
                return StopParkingResultStatus.NoActiveParkingToStop;
            }

            var stopParkingResponse = await _parkingClient
                .StopCurrentParking()
                .ConfigureAwait(false);

            if (!stopParkingResponse.Success)
            {
                return StopParkingResultStatus.Error;
            }

            // The stopped session in PsRight is mapped to a receipt and added to the cached
            // history, so the history shows it without another fetch; the summary is then removed
            // so the app no longer reports the session as parked.
            var mappedParkingReceipt = _mapper.Map<ParkingReceipt>(stopParkingResponse.PsRight);

            await _parkingCache.AddReceiptToParkingHistory(mappedParkingReceipt).ConfigureAwait(false);

            _parkingCache.RemoveParkingSummary();

            return StopParkingResultStatus.Success;
        }

        public async Task<CreateParkingResponse> CreateParking()
        {
            // Checks run in a fixed order: account, mandate, cached summary, active parking. The
            // result status names the first check that failed.
            var hasUluAccount = await GetOrFetchHasUluAccount(true).ConfigureAwait(false);

            if (!hasUluAccount)
            {
                return new CreateParkingResponse
                {
                    CreateParkingResultStatus = CreateParkingResultStatus.NoUluAccount
                };
            }

            var hasConfirmedMandate = await GetOrFetchParkingMandatePaymentStatus(refresh: true)
                .ConfigureAwait(false);

            if (!hasConfirmedMandate)
            {
                return new CreateParkingResponse
                {
                    CreateParkingResultStatus = CreateParkingResultStatus.NoPaymentMandate
                };
            }

            // The summary must have been cached earlier, for example by
            // CreateAndCacheParkingSummary, because it supplies the plate and the spot for the
            // request.
            var parkingSummary = TryGetParkingSummary();

            if (parkingSummary == null)
            {
                return new CreateParkingResponse
                {
                    CreateParkingResultStatus = CreateParkingResultStatus.Error
                };
            }

            // GetOrFetchActiveParking overwrites the cached summary when it finds an active
            // parking, but that path returns AlreadyParked before the summary is used again.
            var isCurrentlyParked = await GetOrFetchActiveParking(refresh: true).ConfigureAwait(false);

            if (isCurrentlyParked != null)
            {
                return new CreateParkingResponse
                {
                    CreateParkingResultStatus = CreateParkingResultStatus.AlreadyParked
                };
            }

            var parkingSpot = parkingSummary?.ParkingSpot;

            // A missing or unparsable coordinate leaves the out value at 0, so the request is sent
            // with 0 for that coordinate instead of being rejected.
            double.TryParse(parkingSpot?.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var parkingSpotLatitude);
            double.TryParse(parkingSpot?.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var parkingSpotLongitude);

            var sendReminderNotifications = TryGetEnableParkingReminderNotifications();
            // Reminders that are turned off are sent as an interval of 0 minutes, whatever
            // interval is stored.
            var notificationIntervalInMinutes = sendReminderNotifications
                ? TryGetParkingReminderNotificationsInterval()
                : 0;

            var request = new CreateParkingRequestDto
            {
                LicensePlateNumber = parkingSummary?.LicensePlate,
                UsageId = parkingSpot?.Area?.UsageId,
                AreaManagerId = parkingSpot.AreaManagerId,
                AreaId = parkingSpot?.AreaId,
                RegulationId = parkingSpot?.RegulationsB[0]?.RegulationIdArea,
                SellingPointId = parkingSpot.SellingPointId,
                Privacy = "private",
                Latitude = parkingSpotLatitude,
                Longitude = parkingSpotLongitude,
                NotificationIntervalMinutes = notificationIntervalInMinutes
            };

            var createParkingResponseDto = await _parkingClient
                .CreateParking(request)
                .ConfigureAwait(false);

            // The response is mapped before Success is checked, so a failed call still passes the
            // server's mapped fields back to the caller, with the status set to Error.
            var createParkingResponse = _mapper.Map<CreateParkingResponse>(createParkingResponseDto);

            //Return response because 'createParkingResponse' is a valid response of Ulu
            if (createParkingResponseDto?.Success != true)
            {
                createParkingResponse.CreateParkingResultStatus = CreateParkingResultStatus.Error;
                return createParkingResponse;
            }

            // PsRight is mapped onto the existing summary in place, keeping its plate and spot.
            // Start then marks it as running, and it is cached again so IsCurrentlyParked can
            // answer without the network.
            _mapper.Map(createParkingResponseDto.PsRight, parkingSummary);
            parkingSummary.Start();
            _parkingCache.SetParkingSummary(parkingSummary);

            createParkingResponse.CreateParkingResultStatus = CreateParkingResultStatus.Success;
            return createParkingResponse;
        }

        public async Task<ParkingSummary> GetOrFetchActiveParking(bool refresh = false, bool failSilently = false)
        {
            var hasUluAccount = await GetOrFetchHasUluAccount(refresh, failSilently).ConfigureAwait(false);

            if (!hasUluAccount)
            {
                return null;
            }

            // The cache returns the summary for an active session or null; refresh and
            // failSilently are passed through to decide whether it goes to the server and whether
            // errors are raised.
            var parkingSummary = await _parkingCache.GetOrFetchActiveParking(refresh, failSilently)
                .ConfigureAwait(false);

            if (parkingSummary == null)
            {
                return null;
            }

            // The spot is looked up again from the session's coordinates, so an active parking
            // whose coordinates match no nearby spot is reported as null.
            var parkingSpot = await GetParkingSpot(parkingSummary.Latitude, parkingSummary.Longitude)
                .ConfigureAwait(false);

            if (parkingSpot == null)
            {
                return null;
            }

            parkingSummary.ParkingSpot = parkingSpot;
            // The summary is marked Parked and cached, which IsCurrentlyParked and
            // TryGetSelectedVehicleForParking then read.
            parkingSummary.ParkingState = ParkingState.Parked;

            _parkingCache.SetParkingSummary(parkingSummary);

            return parkingSummary;
        }

        public async Task<bool> IsCurrentlyParked()
        {
            //Try to get summary from cache
            var parkingSummary = TryGetParkingSummary();

            // Any cached summary is trusted, so one created by CreateAndCacheParkingSummary with
            // state NotParked returns false without a server call.
            if (parkingSummary != null)
            {
                return parkingSummary.ParkingState == ParkingState.Parked;
            }

            var getOrFetchResult = await GetOrFetchActiveParking(refresh: true)
                .ConfigureAwait(false);

            return getOrFetchResult != null;
        }

        public void UpdatePaymentMandateStatus(PaymentStatus paymentStatus)
        {
            _parkingCache.UpdateParkingMandatePaymentStatus(paymentStatus);
        }

        public void CreateAndCacheParkingSummary(string vehicleForParkingLicensePlateNumber, ParkingSpot parkingSpot)
        {
            // A null or empty plate leaves the cache unchanged, so an earlier summary stays in
            // place.
            if (string.IsNullOrEmpty(vehicleForParkingLicensePlateNumber))
            {
                return;
            }

            var parkingSummary = new ParkingSummary
            {
                LicensePlate = vehicleForParkingLicensePlateNumber,
                ParkingState = ParkingState.NotParked,
                ParkingSpot = parkingSpot
            };

            _parkingCache.SetParkingSummary(parkingSummary);
        }

        public void RemoveParkingSummaryCache()
        {
            _parkingCache.RemoveParkingSummary();
        }

        public string TryGetSelectedVehicleForParking()
        {
            var parkingSummary = TryGetParkingSummary();

            // The plate of an active parking takes precedence over the separately cached vehicle
            // selection; otherwise the selection is returned, which may be null.
            var isCurrentlyParked =
                parkingSummary != null && !string.IsNullOrEmpty(parkingSummary?.LicensePlate) &&
                parkingSummary?.ParkingState == ParkingState.Parked;

            if (isCurrentlyParked)
            {
                return parkingSummary.LicensePlate;
            }

            return _parkingCache.TryGetSelectedVehicleForParkingLicensePlateNumber();
        }

        public void SetSelectedVehicleForParkingCache(string licensePlateNumber)
        {
            _parkingCache.SetSelectedVehicleForParkingLicensePlateNumber(licensePlateNumber);
        }

        public void RemoveSelectedVehicleForParkingCache()
        {
            _parkingCache.RemoveVehicleForParkingLicensePlateNumber();
        }

        public async Task<bool> GetOrFetchParkingMandatePaymentStatus(bool refresh = false,
            bool failSilently = false)
        {
            var hasUluAccount = await GetOrFetchHasUluAccount(refresh: refresh, failSilently: failSilently)
                .ConfigureAwait(false);

            if (!hasUluAccount)
            {
                return false;
            }

            var mandateStatus = await _parkingCache
                .GetOrFetchParkingMandatePaymentStatus(refresh, failSilently)
                .ConfigureAwait(false);

            // Only Paid or Reserved counts as an active mandate; Unknown and every other status
            // give false.
            var hasActiveMandate = mandateStatus == PaymentStatus.Paid
                                   || mandateStatus == PaymentStatus.Reserved;

            return hasActiveMandate;
        }

        public bool HasCachedParkingMandatePaymentStatus()
        {
            var hasCachedMandateStatus = _parkingCache
                .HasParkingMandatePaymentStatus();

            return hasCachedMandateStatus;
        }

        public async Task GetParkingData(bool failSilently = false)
        {
            // The account flag is refreshed only when failSilently is true. The mandate is always
            // refreshed. History and active parking use failSilently for both refresh and
            // failSilently.
            await GetOrFetchHasUluAccount(refresh: failSilently, failSilently).ConfigureAwait(false);
            await GetOrFetchParkingMandatePaymentStatus(refresh: true, failSilently).ConfigureAwait(false);
            await GetParkingHistory(failSilently, failSilently).ConfigureAwait(false);

            var isCurrentlyParked = await GetOrFetchActiveParking(failSilently, failSilently).ConfigureAwait(false);
            // When no active parking is found, any cached summary is removed so a finished session
            // is not still shown as parked.
            if (isCurrentlyParked == null)
            {
                _parkingCache.RemoveParkingSummary();
            }
        }

        public ParkingSummary TryGetParkingSummary()
        {
            var parkingSummary = _parkingCache.TryGetParkingSummary();
            return parkingSummary;
        }

        private void RemoveParkingHistoryCache()
        {
            _parkingCache.RemoveParkingHistoryCache();
        }

        public async Task<bool> GetOrFetchHasUluAccount(bool refresh = false, bool failSilently = false)
        {
            var isNotTorrariaUser = await HasTorrariaAccount()
                .ConfigureAwait(false);

            // Despite its name, the variable holds whether a user token exists. Without a token,
            // the cached Ulu flag is cleared and the mandate is reset to Unknown, so a later
            // sign-in starts from fresh server values.
            if (!isNotTorrariaUser)
            {
                _parkingCache.RemoveHasUluAccountCache();
                UpdatePaymentMandateStatus(PaymentStatus.Unknown);
                return false;
            }

            var hasUluAccount =
                await _parkingCache.GetOrFetchHasUluAccount(refresh, failSilently).ConfigureAwait(false);

            return hasUluAccount;
        }

        private async Task<List<UluParkingSpotDto>> GetParkingSpots(string address)
        {
            var request = new GetSearchPredictionRequestDto { Address = address };

            var response = await _parkingClient
                .GetParkingSearchPredictions(request)
                .ConfigureAwait(false);

            // An explicit false Success, a null collection or an empty collection all give an
            // empty list.
            if (response.Success == false || response.Parkings?.ParkingSpots == null || response.Parkings.ParkingSpots.Count == 0)
            {
                return new List<UluParkingSpotDto>();
            }

            return response.Parkings.ParkingSpots.ToList();
        }

        public async Task<List<ParkingSearchPrediction>> GetSearchPredictions(string address)
        {
            var searchPredictions = await GetParkingSpots(address).ConfigureAwait(false);

            // The raw spot DTOs from the prediction search are mapped to prediction models; an
            // empty DTO list maps to an empty list.
            var mappedSearchPredictions = _mapper.Map<List<ParkingSearchPrediction>>(searchPredictions);
            return mappedSearchPredictions;
        }

        public void SetParkingReminderNotificationsInterval(int intervalInMinutes)
        {
            _parkingCache.SetParkingReminderNotificationsInterval(intervalInMinutes);
        }

        public int TryGetParkingReminderNotificationsInterval()
        {
            return _parkingCache.TryGetParkingReminderNotificationsInterval();
        }

        public void SetEnableParkingReminderNotifications(bool enableParkingNotifications)
        {
            _parkingCache.SetEnableParkingReminderNotifications(enableParkingNotifications);
        }

        public bool TryGetEnableParkingReminderNotifications()
        {
            return _parkingCache.TryGetEnableParkingReminderNotifications();
        }

        public async Task<IList<Car>> GetParkingVehicleOptions()
        {
            var vehicleLicensePlateNumbers = new List<string>();

            var searchHistory = await _carListService
                .GetHistoryCarList()
                .ConfigureAwait(false);

            if (searchHistory?.Cars == null)
            {
                return new List<Car>();
            }

            // The three helpers below add plates to one shared list. The summary helper runs
            // synchronously while the arguments to WhenAll are evaluated, so its plate is added
            // before any awaited plates.
            async Task FetchRecentParkings()
            {
                var recentParkings = await GetParkingHistory().ConfigureAwait(false);
                vehicleLicensePlateNumbers.AddRange(recentParkings.Select(x => x.LicensePlate));
            }

            Task AddParkingSummaryLicensePlate()
            {
                var parkingSummaryLicensePlateNumber = TryGetSelectedVehicleForParking();
                if (!string.IsNullOrEmpty(parkingSummaryLicensePlateNumber))
                {
                    vehicleLicensePlateNumbers.Add(parkingSummaryLicensePlateNumber);
                }

                return Task.FromResult(true);
            }

            async Task AddMyCarsLicensePlate()
            {
                var myCars = await _myCarService.GetMyCarList().ConfigureAwait(false);
                vehicleLicensePlateNumbers.AddRange(myCars.Select(x => x.Car.LicensePlateNumber));
            }

            await Task.WhenAll(
                    AddParkingSummaryLicensePlate(),
                    FetchRecentParkings(),
                    AddMyCarsLicensePlate())
                .ConfigureAwait(false);

            // Distinct keeps the first occurrence of each plate. Each plate is then matched to a
            // car in the search history, and OfType drops the nulls left by unmatched plates. With
            // plates A, B, A and history cars for A only, the result is the single car A.
            var parkingVehicleOptions = vehicleLicensePlateNumbers
                .Distinct()
                .Select(x => searchHistory.Cars.FirstOrDefault(y => y.LicensePlateNumber == x))
                .OfType<Car>()
                .ToList();

            return parkingVehicleOptions;
        }

        public async Task<ParkingPromotionGetResponse> GetParkingPromotionResponse()
        {
            var parkingPromotion = await _parkingCache
                .GetOrFetchParkingPromotion()
                .ConfigureAwait(false);

            // The promotion is shown only while the current UTC time is within StartDate and
            // EndDate, both ends included; outside that window, or with no promotion, null is
            // returned.
            var displayParkingPromotion = parkingPromotion != null
                                          && parkingPromotion.StartDate <= DateTime.UtcNow
                                          && parkingPromotion.EndDate >= DateTime.UtcNow;

            if (!displayParkingPromotion)
            {
                return null;
            }

            return parkingPromotion;
        }

        public void SetParkingPromotionAlertAsSeen(ParkingPromotionGetResponse parkingPromotionResponse)
        {
            _parkingCache.SetParkingPromotionAlertAsSeen(parkingPromotionResponse);
        }

        public async Task InitializeData()
        {
            // Loading fails silently here, so errors while fetching the account, mandate, history
            // or active parking do not escape InitializeData.
            await GetParkingData(failSilently: true).ConfigureAwait(false);
        }

        public Task<ParkingConfig> GetParkingConfig()
        {
            // The parking configuration comes from remote configuration and is not stored in the
            // parking cache.
            return _remoteConfigurationService.GetAsync<ParkingConfig>();
        }

        private static Location GetLocation(ParkingSpot parkingSpot)
        {
            // Coordinates that fail to parse become 0, so the location may be (0, 0), which the
            // distance comparison then places far from most search points.
            double.TryParse(parkingSpot?.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var latitude);
            double.TryParse(parkingSpot?.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var longitude);

            var parkingSpotLocation = new Location
            {
                Latitude = latitude,
                Longitude = longitude
            };

            return parkingSpotLocation;
        }

        private static double GetLocationsDistance(double latitude, double longitude, Location parkingSpotLocation)
        {
            var location = new Location(latitude, longitude);
            // Distances are in kilometres and are only compared with one another, so the unit does
            // not affect which spot is chosen.
            var distance = Location.CalculateDistance(location, parkingSpotLocation, DistanceUnits.Kilometers);
            return distance;
        }
    }
}
