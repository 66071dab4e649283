/*
 * Contract for the user's saved cars: listing them, adding one from a car report, removing one,
 * and updating a saved car's Apk date.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Services.Services.Contracts
{
    public interface IMyCarService : IUserDataCommandListener
    {
        Task<IList<MyCar>> GetMyCarList(bool refresh = false, bool failSilently = false);

        Task<bool> AddCarToMyCars(CarReport carReport);

        Task<bool> RemoveCarFromMyCars(Car car);

        Task<bool> UpdateMyCarApkDate(MyCar myCar);
    }
}
