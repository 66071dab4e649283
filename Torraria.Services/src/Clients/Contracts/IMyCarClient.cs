/*
 * Declares calls on the user's car list: adding returns a MyCarDto, while updating the APK date
 * and removing return only bool.
 */
using Torraria.Dto.CarReports;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IMyCarClient
    {
        Task<MyCarDto> AddToMyCars(MyCarDto myCarDto);

        Task<List<MyCarDto>> GetMyCarList(bool failSilently = false);

        Task<bool> UpdateMyCarApkDate(MyCarDto myCar);

        Task<bool> RemoveFromMyCars(MyCarDto myCarDto);
    }
}
