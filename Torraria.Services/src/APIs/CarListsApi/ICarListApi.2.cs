/*
 * Refit contract for a user's car lists: adding and removing cars, reading, creating and deleting
 * lists, and clearing history. Every call passes the key as the code query parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.CarReports;
using Polly;
using Refit;

namespace Torraria.Services.APIs.CarListsApi
{
    public interface ICarListApi
    {
        /// <summary>
        /// AddCarToList and RemoveFromCarList take the same CarListUpdateRequestDto, so only the
        /// route decides whether the car is added or removed.
        /// </summary>
        [Put("/AddToCarList")]
        Task<ApiResponse<object>> AddCarToList([AliasAs("code")] string functionKey, 
                                               [Body] CarListUpdateRequestDto carListUpdateRequest);

        [Put("/RemoveFromCarList")]
        Task<ApiResponse<object>> RemoveFromCarList([AliasAs("code")] string functionKey, 
                                                     [Body] CarListUpdateRequestDto carListUpdateRequest);

        /// <summary>
        /// Uses POST so the request DTO can go in the body. The lists come back deserialized, and a
        /// failure status throws.
        /// </summary>
        [Post("/GetCarLists")]
        Task<List<CarListDto>> GetCarLists([AliasAs("code")] string functionKey, 
                                           [Body] CarListRequestDto carListRequestDto);

        [Post("/CreateCarList")]
        Task<CarListDto> CreateCarList([AliasAs("code")] string functionKey,
                                       [Body] CarListDto carListDto);

        /// <summary>
        /// The list's Guid is sent as the id query parameter.
        /// </summary>
        [Delete("/DeleteCarList")]
        Task<ApiResponse<object>> DeleteCarList([AliasAs("code")] string functionKey,
                                                [AliasAs("id")] Guid carListId);

        /// <summary>
        /// Sends only the key and carries no list id.
        /// </summary>
        [Delete("/DeleteUserHistory")]
        Task<ApiResponse<object>> DeleteUserHistory([AliasAs("code")] string functionKey);
    }
}
