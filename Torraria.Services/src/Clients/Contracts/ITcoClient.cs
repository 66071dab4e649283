/*
 * Declares total cost of ownership calls: one result from a request DTO, or the full list with a
 * required failSilently flag.
 */
using Torraria.Dto.TotalCostOfOwnerships;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface ITcoClient
    {
        Task<TotalCostOfOwnershipDto> GetTotalCostOfOwnership(TotalCostOfOwnershipRequestDto totalCostOfOwnershipRequest);

        Task<List<TotalCostOfOwnershipDto>> GetTotalCostOfOwnerships(bool failSilently);
    }
}
