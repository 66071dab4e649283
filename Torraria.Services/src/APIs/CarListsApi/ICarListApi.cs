/*
 * Declares the Refit contract for a user's car lists: adding and removing cars, fetching, creating
 * and deleting lists, and clearing history.
 */
using Torraria.Dto.CarReports;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.CarListsApi
{
    public interface ICarListApi : IApi
    {
        [Post("/car/list/new")]
        Task<ApiResponse<object>> AddCarToList([AliasAs("functionKey")] string functionKey, [Body] CarListUpdateRequestDto carListUpdateRequest);

        /// <summary>
        /// Shares the /car/list/delete route with DeleteCarList; this method sends a
        /// CarListUpdateRequestDto body, while DeleteCarList sends only a carListId query
        /// parameter.
        /// </summary>
        [Post("/car/list/delete")]
        Task<ApiResponse<object>> RemoveFromCarList([AliasAs("functionKey")] string functionKey, [Body] CarListUpdateRequestDto carListUpdateRequest);

        [Post("/car/list/get")]
        Task<List<CarListDto>> GetCarLists([AliasAs("functionKey")] string functionKey, [Body] CarListRequestDto carListRequestDto);


        [Post("/car/list/create")]
        Task<CarListDto> CreateCarList([AliasAs("functionKey")] string functionKey, [Body] CarListDto carListDto);

        [Post("/car/list/delete")]
        Task<ApiResponse<object>> DeleteCarList([AliasAs("functionKey")] string functionKey, [AliasAs("carListId")] Guid carListId);

        /// <summary>
        /// Sends only the function key, with no list or car id.
        /// </summary>
        [Post("/car/history/delete")]
        Task<ApiResponse<object>> DeleteUserHistory([AliasAs("functionKey")] string functionKey);
    }
}
