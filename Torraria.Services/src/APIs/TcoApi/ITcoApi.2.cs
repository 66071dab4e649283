/*
 * Refit contract for total cost of ownership: computing one and listing stored ones.
 */
using Torraria.Dto.TotalCostOfOwnerships;
using Polly;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.TcoApi
{
    public interface ITcoApi
    {
        /// <summary>
        /// Despite its Get name, this sends a PUT with the request DTO as the body and returns the
        /// computed TotalCostOfOwnershipDto.
        /// </summary>
        [Put("/TotalCostOfOwnership")]
        Task<TotalCostOfOwnershipDto> GetTotalCostOfOwnership([AliasAs("code")] string getTotalCostOfOwnershipsFunctionKey,
                                                              [Body] TotalCostOfOwnershipRequestDto totalCostOfOwnershipRequest);

        /// <summary>
        /// Uses the same key parameter name as the PUT, but it is a separate argument.
        /// </summary>
        [Get("/GetTotalCostOfOwnerships")]
        Task<List<TotalCostOfOwnershipDto>> GetTotalCostOfOwnerships([AliasAs("code")] string getTotalCostOfOwnershipsFunctionKey);
    }
}
