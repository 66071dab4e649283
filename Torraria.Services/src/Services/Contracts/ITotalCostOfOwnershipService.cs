/*
 * Contract for total cost of ownership results: fetching one from a request or an id, listing all,
 * listing by plate, listing calculated ones, and checking whether one exists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Services.Services.Contracts
{
    public interface ITotalCostOfOwnershipService : IUserDataCommandListener
    {
        Task<TotalCostOfOwnership> GetTotalCostOfOwnership(TotalCostOfOwnershipRequest totalCostOfOwnershipRequest);

        /// <summary>
        /// tcoId is nullable; the refresh flag defaults to false.
        /// </summary>
        Task<TotalCostOfOwnership> GetTotalCostOfOwnership(Guid? tcoId, bool refresh = false);

        Task<IList<TotalCostOfOwnership>> GetTotalCostOfOwnerships(bool refresh = false, bool failSilently = false);

        /// <summary>
        /// Overload narrowing the list to a single plate number.
        /// </summary>
        Task<IList<TotalCostOfOwnership>> GetTotalCostOfOwnerships(string licenseplateNumber, bool refresh = false);

        Task<IList<TotalCostOfOwnership>> GetCalculatedTotalCostOfOwnerships(bool refresh = false);

        /// <summary>
        /// Checks existence from a full request, while the overload below checks by plate number
        /// alone.
        /// </summary>
        Task<bool> HasTotalCostOfOwnership(TotalCostOfOwnershipRequest totalCostOfOwnershipRequest, bool refresh = false);

        Task<bool> HasTotalCostOfOwnership(string licensePlateNumber, bool refresh = false);
    }
}
