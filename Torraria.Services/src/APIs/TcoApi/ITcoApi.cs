/*
 * Refit contract for total-cost-of-ownership data: a keyed GET that returns a list, and a POST
 * that sends a request DTO as the JSON body and returns a single result.
 */
using Torraria.Dto.TotalCostOfOwnerships;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.TcoApi
{
    public interface ITcoApi
    {
        [Get("/GetTotalCostOfOwnerships")]
        Task<List<TotalCostOfOwnershipDto>> GetTotalCostOfOwnerships(
            string getTotalCostOfOwnershipsFunctionKey);

        [Post("/GetTotalCostOfOwnership")]
        [Headers("Content-Type: application/json")]
        Task<TotalCostOfOwnershipDto> GetTotalCostOfOwnership(
            string getTotalCostOfOwnershipsFunctionKey,
            [Body] TotalCostOfOwnershipRequestDto totalCostOfOwnershipRequest);
    }
}
