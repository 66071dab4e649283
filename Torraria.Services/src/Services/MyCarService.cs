/*
 * Keeps the user's saved cars in one cache entry, fetched through the my-car client. After adds
 * and removes, it rewrites that entry itself instead of fetching again. Reads go through
 * GetMyCarList, which maps DTOs to domain cars sorted by APK expiry date. Add and remove call the
 * client first and, only on success, store a rebuilt and re-sorted DTO list. After each change,
 * after a fetch not served from cache, and on initialization, the most common brand in the cached
 * list is sent as an analytics user property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class MyCarService : IMyCarService, IUserDataCommandListener
    {
        private readonly ICache _cache;
        private readonly IMyCarClient _myCarClient;
        private readonly IMapper _mapper;
        private readonly IAnalyticsService _analyticsService;

        public MyCarService(ICache cache, IMyCarClient myCarClient, IMapper mapper, IAnalyticsService analyticsService)
        {
            _cache = cache;
            _myCarClient = myCarClient;
            _mapper = mapper;
            _analyticsService = analyticsService;
        }

        public async Task<IList<MyCar>> GetMyCarList(bool refresh = false, bool failSilently = false)
        {
            GetOrFetchResponse<List<MyCarDto>> myCarListResponse = await _cache.GetOrFetch(Config.MyCarListCacheKey,
                    () => _myCarClient.GetMyCarList(failSilently), refresh, Config.HoursMyCarsCached)
                .ConfigureAwait(false);

            List<MyCarDto> myCarList = myCarListResponse.Result;
            // A null result becomes an empty list, and no user property is set for it.
            if (myCarList == null)
            {
                return new List<MyCar>();
            }

            if (!myCarListResponse.ReturnedFromCache)
            {
                SetPreferredMyVehicleUserProperty();
            }

            // ApkExpiryDate is nullable, and LINQ orders null before any date, so cars without an
            // APK date come first.
            IList<MyCar> myCars = myCarList.Select(mc => _mapper.Map<MyCar>(mc)).OrderBy(mc => mc.ApkExpiryDate).ToList();
            return myCars;
        }

        public async Task<bool> AddCarToMyCars(CarReport carReport)
        {
            // A null report returns false before any call to the client.
            if (carReport == null)
            {
                return false;
            }
            
            MyCar myCar = new MyCar
            {
                Car = carReport.Car,
                ApkExpiryDate = carReport.ApkExpiryDate,
            };
            
            // The list is read before the add, so a fetch cannot already hold the new car. The
            // server add happens before the duplicate check below, so a duplicate plate is still
            // sent to the client but returns false and leaves the cache as it is.
            IList<MyCar> myCars = await GetMyCarList().ConfigureAwait(false);
            MyCarDto addedMyCarDto = await _myCarClient.AddToMyCars(_mapper.Map<MyCarDto>(myCar)).ConfigureAwait(false);

            if (addedMyCarDto == null)
            {
                return false;
            }

            if (myCars == null || myCars.Any(mc => mc.Car.LicensePlateNumber == carReport.Car.LicensePlateNumber))
            {
                return false;
            }

            // The new cache entry is the pre-add list plus the DTO the server returned, re-sorted
            // by APK date and stored for the same hours as a fetched list.
            List<MyCarDto> myCarDtos = myCars.Select(mc => _mapper.Map<MyCarDto>(mc)).ToList();
            myCarDtos.Add(addedMyCarDto);
            myCarDtos = myCarDtos.OrderBy(mc => mc.ApkExpiryDate).ToList();

            _cache.Insert(Config.MyCarListCacheKey, myCarDtos, Config.HoursMyCarsCached);
            SetPreferredMyVehicleUserProperty();

            return true;
        }

        public async Task<bool> RemoveCarFromMyCars(Car car)
        {
            IList<MyCar> myCars = await GetMyCarList().ConfigureAwait(false);
            if (myCars == null)
            {
                return false;
            }

            MyCar carToRemove = myCars.FirstOrDefault(mc => mc.Car.LicensePlateNumber == car.LicensePlateNumber);

            // The server removal must succeed before the local list or the cache changes.
            bool removed = await _myCarClient.RemoveFromMyCars(_mapper.Map<MyCarDto>(carToRemove)).ConfigureAwait(false);

            if (!removed)
            {
                return false;
            }

            // GetMyCarList always builds a new list, so removing from it does not touch the cached
            // DTOs; the cache is then overwritten with the remaining cars.
            myCars.Remove(carToRemove);
            List<MyCarDto> myCarDtos = myCars.Select(mc => _mapper.Map<MyCarDto>(mc)).OrderBy(mc => mc.ApkExpiryDate).ToList();
            _cache.Insert(Config.MyCarListCacheKey, myCarDtos, Config.HoursMyCarsCached);
            SetPreferredMyVehicleUserProperty();

            return true;
        }

        public async Task<bool> UpdateMyCarApkDate(MyCar myCar)
        {
            // A car without an APK date returns false without calling the client, and a successful
            // update leaves the cached list as it was.
            if (myCar == null || !myCar.ApkExpiryDate.HasValue)
            {
                return false;
            }
            
            return await _myCarClient.UpdateMyCarApkDate(_mapper.Map<MyCarDto>(myCar)).ConfigureAwait(false);
        }

        public async Task InitializeData()
        {
            // The property is set here even when the list came from the cache, unlike in
            // GetMyCarList.
            await GetMyCarList(failSilently: true).ConfigureAwait(false);
            SetPreferredMyVehicleUserProperty();
        }

        private void SetPreferredMyVehicleUserProperty()
        {
            // The success flag from TryGet is ignored; a missing or empty entry is reported as
            // "none".
            List<MyCarDto> myCarDtos = _cache.TryGet<List<MyCarDto>>(Config.MyCarListCacheKey).Item2;
            if (myCarDtos == null || !myCarDtos.Any())
            {
                _analyticsService.SetUserProperty(new PreferredMyVehicleUserProperty("none"));
            }
            else
            {
                // Groups by brand and takes the largest group; for example Audi, BMW, Audi gives
                // Audi with 2. OrderByDescending is stable, so on a tie the brand that appears
                // first in the APK-sorted list wins.
                string preferredBrand = myCarDtos.GroupBy(x => x.Car.Brand)
                    .OrderByDescending(x => x.Count()).FirstOrDefault()?.Key;

                _analyticsService.SetUserProperty(new PreferredMyVehicleUserProperty(preferredBrand));
            }
        }
    }
}
