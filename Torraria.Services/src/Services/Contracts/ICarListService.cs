/*
 * Declares the domain-level car list service, which is also an IUserDataCommandListener. It covers
 * custom lists addressed by Guid, a history list and a premium list, favourites checks, comment
 * and premium lookups by license plate, and two synchronous Update...CacheWithNewCarSpot methods
 * that return nothing.
 */
using Torraria.Domain.Models.CarLists;
using Torraria.Domain.Models.CarReports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ICarListService : IUserDataCommandListener
    {
        /// <summary>
        /// car defaults to null, so a list can be created with only a title.
        /// </summary>
        Task<CarList> CreateCarList(string title, Car car = null);

        Task<CarList> GetCarList(CarList carList, bool refresh = false, bool failSilently = false);

        Task<bool> AddCarToCustomList(Guid carListid, Car car);

        /// <summary>
        /// Unlike AddCarToCustomList, this takes the CarList itself, a plate number and a CarReport
        /// instead of a Guid and a Car.
        /// </summary>
        Task<bool> AddCarToList(CarList carList, string licensePlateNumber, CarReport carReport);

        Task<bool> RemoveCarFromCustomList(Guid carListid, Car car);

        Task<bool> RemoveCarFromHistoryList(Guid carListid, Car car);

        Task<IList<CarList>> GetCustomCarLists(bool refresh = false, bool failSilently = false);

        Task<CarList> GetCustomCarList(Guid carListId, bool refresh = false);

        Task<CarList> GetHistoryCarList(bool refresh = false, bool failSilently = false);

        Task<CarList> GetPremiumCarList(bool refresh = false, bool failSilently = false);

        Task<bool> DeleteCarList(Guid carListId);

        Task<bool> CarIsAddedToFavourites(Car car);

        Task<IList<Car>> GetAllFavouritedCars();

        Task<bool> CarIsAddedToFavouritesList(Guid listId, Car car);

        void UpdateHistoryCacheWithNewCarSpot(Car car);

        void UpdatePremiumCacheWithNewCarSpot(Car car);

        Task<string> GetCarComment(string licensePLateNumber);

        Task<bool> HasPremium(string licensePlateNumber, bool refresh);

        Task<bool> DeleteUserHistory();
    }
}
