/*
 * Declares car-list API calls: creating a list returns a CarListDto, fetching takes a request DTO
 * plus a required failSilently flag, and add, remove and delete calls report only a bool.
 */
using Torraria.Dto.CarReports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface ICarListClient
    {
        Task<bool> AddCarToList(CarListUpdateRequestDto carListUpdateRequest);

        Task<CarListDto> CreateCarList(CarListDto carListDto);

        Task<List<CarListDto>> GetCarLists(CarListRequestDto carListRequestDto, bool failSilently);

        Task<bool> DeleteCarList(Guid carListId);

        Task<bool> DeleteUserHistory();

        Task<bool> RemoveFromCarList(CarListUpdateRequestDto carListUpdateRequest);
    }
}
