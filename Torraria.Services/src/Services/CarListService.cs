/*
 * Keeps the user's car lists (custom lists, spotted history and premium) in a local cache and
 * mirrors changes into it. Reads go through the cache's GetOrFetch, which calls the car list
 * client when nothing is cached or a refresh is asked for. Server-backed writes call the client
 * first and, only when it reports success, rebuild the cached DTOs: the current lists are mapped
 * back to DTOs, edited, and inserted again under the same key. All custom lists share one cache
 * key, while history and premium each store a one-element list under their own key. Changes to
 * spotted history also recompute analytics user properties from the cached history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    /// <summary>
    /// Callers go through ICarListService; the cached DTO lists are the state shared by every read
    /// and write below.
    /// </summary>
    internal class CarListService : ICarListService, IUserDataCommandListener
    {
        private readonly ICarListClient _carListClient;
        private readonly IMyCarService _myCarService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        /// <summary>
        /// Cleared as a whole once the user's history is deleted on the server.
        /// </summary>
        private readonly ICarReportCache _carReportCache;

        public CarListService(ICarListClient carClient, ICache cache, IMapper mapper, ICarReportCache carReportCache,
                                 IMyCarService myCarService, IAnalyticsService analyticsService)
        {
            _carListClient = carClient;
            _cache = cache;
            _mapper = mapper;
            _carReportCache = carReportCache;
            _myCarService = myCarService;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Sends a custom list that is either empty or holds the single mapped car, and returns
        /// null when the client returns null.
        /// </summary>
        public async Task<CarList> CreateCarList(string title, Car car = null)
        {
            List<CarDto> carsList = new List<CarDto>();
            if (car != null)
            {
                carsList.Add(_mapper.Map<CarDto>(car));
            }

            CarListDto newCarListDto = new CarListDto
            {
                Title = title,
                ListType = CarListType.Custom,
                Cars = carsList
            };

            CarListDto created = await _carListClient.CreateCarList(newCarListDto).ConfigureAwait(false);
            if (created != null)
            {
                // Reading the current lists may itself fetch from the server if the custom-list
                // cache is empty, so the cache is complete before the new list is added.
                IList<CarList> carLists = await GetCustomCarLists().ConfigureAwait(false);
                List<CarListDto> carListDtos = carLists.Select(cl => _mapper.Map<CarListDto>(cl)).OrderBy(cl => cl.Title).ToList();
                // The created list is appended after sorting, so it sits last in the cached order
                // until the next GetCustomCarLists call sorts everything by title.
                carListDtos.Add(created);

                _cache.Insert(Config.CustomCarListsCacheKey, carListDtos);
                return _mapper.Map<CarList>(created);
            }

            return null;
        }

        public async Task<bool> DeleteCarList(Guid carListId)
        {
            // The cache is only touched after the server confirms the delete, so a failed delete
            // leaves the cached lists unchanged.
            bool deleted = await _carListClient.DeleteCarList(carListId).ConfigureAwait(false);
            if (deleted)
            {
                IList<CarList> carLists = await GetCustomCarLists().ConfigureAwait(false);
                List<CarListDto> carListDtos = carLists.Select(cl => _mapper.Map<CarListDto>(cl)).Where(cl => cl.Id != carListId).OrderBy(cl => cl.Title).ToList();
                _cache.Insert(Config.CustomCarListsCacheKey, carListDtos);
            }

            return deleted;
        }

        /// <summary>
        /// Only spotted history and custom lists accept cars; any other type, or a report without a
        /// car, returns false.
        /// </summary>
        public async Task<bool> AddCarToList(CarList carList, string licensePlateNumber, CarReport carReport)
        {
            if (!carList.ListType.Equals(CarListType.SpottedHistory) && !carList.ListType.Equals(CarListType.Custom))
            {
                // Cant add car to this list
                return false;
            }

            if (carReport == null || carReport.Car == null)
            {
                return false;
            }

            // Runs before the custom-list request, so a car sent to a custom list is recorded as
            // spotted in the history cache even when that request then returns false.
            UpdateHistoryCacheWithNewCarSpot(carReport.Car);

            // History additions stay local to the cache here; no server call is made for them.
            if (carList.ListType.Equals(CarListType.SpottedHistory))
            {
                return true;
            }

            return await AddCarToCustomList(carList.Id, carReport.Car).ConfigureAwait(false);
        }

        public async Task<bool> AddCarToCustomList(Guid carListId, Car car)
        {
            // The same DTO instance is sent to the server and then, with a local spot date,
            // inserted into the cache.
            CarDto carDto = _mapper.Map<CarDto>(car);

            CarListUpdateRequestDto carListUpdateRequest = new CarListUpdateRequestDto
            {
                Id = carListId,
                Car = carDto
            };

            bool updated = await _carListClient.AddCarToList(carListUpdateRequest).ConfigureAwait(false);
            if (updated)
            {
                IList<CarList> carLists = await GetCustomCarLists().ConfigureAwait(false);
                // The timestamp is set after the request, so only the cached copy carries this
                // local UTC time.
                carDto.SpotDate = DateTime.UtcNow;
                List<CarListDto> carListDtos = carLists.Select(cl => _mapper.Map<CarListDto>(cl)).ToList();
                var carListDto = carListDtos.FirstOrDefault(cl => cl.Id == carListId);
                // The car is placed first and the list re-sorted by spot date descending, so the
                // newest spot leads. For example, a list spotted at 09:00 and 08:00 gains a car
                // stamped now, which ends up in front of both.
                carListDto.Cars = new[] { carDto }.Concat(carListDto.Cars).OrderByDescending(c => c.SpotDate).ToList();

                _cache.Insert(Config.CustomCarListsCacheKey, carListDtos);
            }
            return updated;
        }

        /// <summary>
        /// Removal matches on CarId, whereas additions to the history cache match on license plate.
        /// </summary>
        public async Task<bool> RemoveCarFromHistoryList(Guid carListid, Car car)
        {
            bool updated = await RemoveCarFromList(carListid, car).ConfigureAwait(false);
            if (updated)
            {
                var historyList = await GetHistoryCarList().ConfigureAwait(false);
                var historyListDto = _mapper.Map<CarListDto>(historyList);
                historyListDto.Cars = historyListDto.Cars.Where(c => c.CarId != car.CarId).OrderByDescending(c => c.SpotDate).ToList();
                // Stored back as a one-element list, the shape that GetCarList and
                // SetVehicleCountUserProperties read with FirstOrDefault.
                var historyListsDtos = new List<CarListDto> { historyListDto };
                _cache.Insert(Config.SpotHistoryListCacheKey, historyListsDtos);
            }
            return updated;
        }

        public async Task<bool> RemoveCarFromCustomList(Guid carListid, Car car)
        {
            // Same server call as for history; only the cache key and the shape of what is
            // rewritten differ.
            bool updated = await RemoveCarFromList(carListid, car).ConfigureAwait(false);
            if (updated)
            {
                IList<CarList> customLists = await GetCustomCarLists().ConfigureAwait(false);
                List<CarListDto> customListDtos = customLists.Select(cl => _mapper.Map<CarListDto>(cl)).ToList();
                CarListDto customList = customListDtos.FirstOrDefault(cl => cl.Id == carListid);
                customList.Cars = customList.Cars.Where(c => c.CarId != car.CarId).OrderByDescending(c => c.SpotDate).ToList();

                _cache.Insert(Config.CustomCarListsCacheKey, customListDtos);
            }
            return updated;
        }

        /// <summary>
        /// Shared server request for both removal paths; it does not touch any cache itself.
        /// </summary>
        private async Task<bool> RemoveCarFromList(Guid carListid, Car car)
        {
            CarListUpdateRequestDto carListUpdateRequest = new CarListUpdateRequestDto
            {
                Id = carListid,
                Car = _mapper.Map<CarDto>(car)
            };

            return await _carListClient.RemoveFromCarList(carListUpdateRequest).ConfigureAwait(false);
        }

        public async Task<bool> DeleteUserHistory()
        {
            var isDeleted = await _carListClient.DeleteUserHistory().ConfigureAwait(false);
            if (isDeleted)
            {
                // refresh: true forces a fetch that replaces the cached history with the server's
                // now-empty list; the result is discarded.
                await GetHistoryCarList(true).ConfigureAwait(false);
                // Cached car reports are cleared after history deletion.
                _carReportCache.RemoveAllCarReportCaching();
            }
            return isDeleted;
        }

        public async Task<bool> CarIsAddedToFavourites(Car car)
        {
            try
            {
                var favouritedCars = await GetAllFavouritedCars().ConfigureAwait(false);
                // Matches plates with plain string equality, unlike HasPremium, which uses
                // LicensePlatesEqual.
                return favouritedCars?.Any(c => c.LicensePlateNumber == car.LicensePlateNumber) ?? false;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
        }

        /// <summary>
        /// Combines every car from every custom list with the user's own cars; a car present in
        /// several lists appears more than once.
        /// </summary>
        public async Task<IList<Car>> GetAllFavouritedCars()
        {
            var carLists = await GetCustomCarLists().ConfigureAwait(false);
            var myCarsList = await _myCarService.GetMyCarList().ConfigureAwait(false);

            var favourites = new List<Car>();

            foreach (var carList in carLists)
            {
                favourites.AddRange(carList.Cars);
            }

            foreach (var myCar in myCarsList)
            {
                favourites.Add(myCar.Car);
            }

            return favourites;
        }

        public async Task<bool> CarIsAddedToFavouritesList(Guid listId, Car car)
        {
            try
            {
                var carLists = await GetCustomCarLists().ConfigureAwait(false);
                // Returns false when no custom list has the given id.
                return carLists?.FirstOrDefault(x => x.Id == listId)?.Cars.Any(x => x.LicensePlateNumber == car.LicensePlateNumber) ?? false;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns a non-null list. A null cached or fetched result, or any exception while
        /// mapping, gives an empty list, so callers can enumerate without null checks.
        /// </summary>
        public async Task<IList<CarList>> GetCustomCarLists(bool refresh = false, bool failSilently = false)
        {
            // Only the first page, holding at most Config.DefaultListItemsCount lists, is
            // requested.
            CarListRequestDto carListRequestDto = new CarListRequestDto
            {
                Type = CarListType.Custom,
                PageNumber = 1,
                PageItemsCount = Config.DefaultListItemsCount
            };

            // Unlike the private GetCarList, no cache duration is passed here.
            GetOrFetchResponse<List<CarListDto>> getOrFetch = await _cache.GetOrFetch(
                Config.CustomCarListsCacheKey, () => _carListClient.GetCarLists(carListRequestDto, failSilently), refresh).ConfigureAwait(false);

            var customCarLists = getOrFetch.Result;
            if (customCarLists == null)
            {
                return new List<CarList>();
            }

            try
            {
                return customCarLists?.Select(cl => _mapper.Map<CarList>(cl)).OrderBy(cl => cl.Title).ToList();
            }
            catch (Exception)
            {
                return new List<CarList>();
            }
        }

        public async Task<CarList> GetCustomCarList(Guid carListId, bool refresh = false)
        {
            IList<CarList> customCarLists = await GetCustomCarLists(refresh).ConfigureAwait(false);
            // Returns null when no cached custom list has this id.
            return customCarLists?.FirstOrDefault(ccl => ccl.Id == carListId);
        }

        public async Task<CarList> GetHistoryCarList(bool refresh = false, bool failSilently = false)
        {
            CarListRequestDto carListRequestDto = new CarListRequestDto
            {
                Type = CarListType.SpottedHistory,
                PageNumber = 1,
                PageItemsCount = Config.DefaultListItemsCount
            };

            // Cached under the history key, which UpdateHistoryCacheWithNewCarSpot and
            // SetVehicleCountUserProperties also read.
            return await GetCarList(carListRequestDto, Config.SpotHistoryListCacheKey, refresh, failSilently).ConfigureAwait(false);
        }

        public async Task<CarList> GetPremiumCarList(bool refresh = false, bool failSilently = false)
        {
            CarListRequestDto carListRequestDto = new CarListRequestDto
            {
                Type = CarListType.Premium,
                PageNumber = 1,
                PageItemsCount = Config.DefaultListItemsCount
            };

            return await GetCarList(carListRequestDto, Config.PremiumListCacheKey, refresh, failSilently).ConfigureAwait(false);
        }

        /// <summary>
        /// Routes a list object back to the matching fetch: custom lists are looked up by Id among
        /// all custom lists, while history and premium are fetched as the single list stored under
        /// their own key.
        /// </summary>
        public async Task<CarList> GetCarList(CarList carList, bool refresh = false, bool failSilently = false)
        {
            if (carList == null)
            {
                return null;
            }

            if (carList.ListType.Equals(CarListType.Custom))
            {
                return await GetCustomCarList(carList.Id, refresh).ConfigureAwait(false);
            }

            var cacheKey = string.Empty;
            if (carList.ListType.Equals(CarListType.SpottedHistory))
            {
                cacheKey = Config.SpotHistoryListCacheKey;
            }
            else if (carList.ListType.Equals(CarListType.Premium))
            {
                cacheKey = Config.PremiumListCacheKey;
            }

            CarListRequestDto carListRequestDto = new CarListRequestDto
            {
                Type = carList.ListType,
                PageNumber = 1,
                PageItemsCount = Config.DefaultListItemsCount
            };

            return await GetCarList(carListRequestDto, cacheKey, refresh, failSilently).ConfigureAwait(false);
        }

        /// <summary>
        /// Each key holds a list of DTOs of which only the first is used; an empty or null result
        /// gives null.
        /// </summary>
        private async Task<CarList> GetCarList(CarListRequestDto carListRequestDto, string cacheKey, bool refresh = false, bool failSilently = false)
        {
            // Config.HoursCarListCached is passed so that single lists are cached for that
            // duration.
            GetOrFetchResponse<List<CarListDto>> getOrFetch = await _cache.GetOrFetch(cacheKey,
                () => _carListClient.GetCarLists(carListRequestDto, failSilently),
                refresh, Config.HoursCarListCached).ConfigureAwait(false);

            var carListsDto = getOrFetch.Result;
            CarListDto carListDto = carListsDto?.FirstOrDefault();

            if (carListDto == null)
            {
                return null;
            }

            // Analytics properties are only recomputed when data actually came from the server,
            // not on cache hits.
            if (!getOrFetch.ReturnedFromCache)
            {
                SetVehicleCountUserProperties();
            }

            return _mapper.Map<CarList>(carListDto);
        }

        public void UpdateHistoryCacheWithNewCarSpot(Car car)
        {
            UpdateCarListCacheWithNewCarSpot(Config.SpotHistoryListCacheKey, CarListType.SpottedHistory, car);
            // Called after the cache update so the recomputed counts include the new spot.
            SetVehicleCountUserProperties();
        }

        public void UpdatePremiumCacheWithNewCarSpot(Car car)
        {
            UpdateCarListCacheWithNewCarSpot(Config.PremiumListCacheKey, CarListType.Premium, car);
        }

        /// <summary>
        /// Works only on the cache and makes no server call. If the key is empty, a placeholder
        /// list with no id or title is created so that the first spot can be recorded.
        /// </summary>
        public void UpdateCarListCacheWithNewCarSpot(string cacheKey, CarListType carListType, Car car)
        {
            IList<CarListDto> cachedCarLists = new List<CarListDto>();
            var getResult = _cache.TryGet<IList<CarListDto>>(cacheKey);
            if (getResult.Item1 && getResult.Item2 != null)
            {
                cachedCarLists = getResult.Item2;
            }

            CarListDto cachedHistoryList = cachedCarLists.FirstOrDefault();
            if (cachedHistoryList == null)
            {
                cachedHistoryList = new CarListDto
                {
                    Cars = new List<CarDto>(),
                    ListType = carListType
                };
                cachedCarLists.Add(cachedHistoryList);
            }

            // Existing cars are matched by license plate; a match is reused, so spotting the same
            // plate twice keeps one entry.
            var addedCar = cachedHistoryList.Cars.FirstOrDefault(c => c.LicensePlateNumber == car.LicensePlateNumber);
            if (addedCar == null)
            {
                addedCar = _mapper.Map<CarDto>(car);
                var historyCars = new List<CarDto>(cachedHistoryList.Cars) { addedCar };
                cachedHistoryList.Cars = historyCars;
            }

            // Set for both new and existing cars, so spotting a car again moves it to the top. For
            // example, cached [A 10:00, B 09:00] with B spotted at 11:00 becomes [B, A].
            addedCar.SpotDate = DateTime.UtcNow;

            // cachedCarLists.FirstOrDefault() is the same object as cachedHistoryList, so this
            // sorts that list's cars by spot date, newest first.
            cachedHistoryList.Cars = cachedCarLists.FirstOrDefault().Cars.OrderByDescending(c => c.SpotDate).ToList();

            // Written back even when the key was empty before, which creates the cache entry.
            _cache.Insert(cacheKey, cachedCarLists);
        }

        public async Task<string> GetCarComment(string licensePLateNumber)
        {
            CarList historyList = await GetHistoryCarList().ConfigureAwait(false);
            // Returns an empty string when the plate is not in history or has no comment.
            return historyList?.Cars?.FirstOrDefault(c => c.LicensePlateNumber == licensePLateNumber)?.Comment ?? string.Empty;
        }

        public async Task<bool> HasPremium(string licensePlateNumber, bool refresh)
        {
            var premiumCarList = await GetPremiumCarList(refresh).ConfigureAwait(false);
            if (premiumCarList == null || !premiumCarList.Cars.Any())
            {
                return false;
            }

            // Uses the LicensePlatesEqual extension rather than ==, so the comparison follows that
            // helper's rules.
            return premiumCarList.Cars.Any(c => c.LicensePlateNumber.LicensePlatesEqual(licensePlateNumber));
        }

        /// <summary>
        /// Warms all three caches in parallel without forcing a refresh; failSilently is passed to
        /// each client call and the results are discarded.
        /// </summary>
        public async Task InitializeData()
        {
            await Task.WhenAll(
                GetHistoryCarList(refresh: false, failSilently: true),
                GetCustomCarLists(refresh: false, failSilently: true),
                GetPremiumCarList(refresh: false, failSilently: true)).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads only what is cached under the history key and never fetches, so with no cached
        /// history it reports "none" and a count of zero.
        /// </summary>
        private void SetVehicleCountUserProperties()
        {
            var cars = _cache.TryGet<IList<CarListDto>>(Config.SpotHistoryListCacheKey).Item2?.FirstOrDefault()?.Cars ?? new List<CarDto>();

            if (!cars.Any())
            {
                _analyticsService.SetUserProperty(new PreferredVehicleUserProperty("none"));
            }
            else
            {
                // Picks the brand with the most cars, e.g. brands [X, Y, X] give X with count 2.
                // On a tie the stable sort keeps the brand first seen in the list.
                var most = cars.GroupBy(x => x.Brand)
                    .OrderByDescending(x => x.Count())
                    .FirstOrDefault().Key;

                _analyticsService.SetUserProperty(new PreferredVehicleUserProperty(most));
            }

            // The count is the number of cached history entries, which includes cars recorded only
            // locally by UpdateCarListCacheWithNewCarSpot.
            _analyticsService.SetUserProperty(new AmountVehiclesSpottedUserProperty(cars.Count()));
        }
    }
}
