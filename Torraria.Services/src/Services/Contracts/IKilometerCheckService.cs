/*
 * Declares the domain-level kilometer check service, which is also an IUserDataCommandListener. It
 * has four GetKilometerCheck overloads keyed by Guid, request, license plate or Order, list
 * queries for all or completed checks, and checks for pending or existing ones.
 */
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Orders;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IKilometerCheckService : IUserDataCommandListener
    {
        Task<KilometerCheck> GetKilometerCheck(Guid id, bool refresh = false);

        Task<KilometerCheck> GetKilometerCheck(KilometerCheckRequest kilometerCheckRequest);

        Task<KilometerCheck> GetKilometerCheck(string licensePlateNumber);

        Task<IEnumerable<KilometerCheck>> GetKilometerChecks(bool refresh = false, bool failSilently = false);

        Task<IEnumerable<KilometerCheck>> GetCompletedKilometerChecks(bool refresh = false);

        Task<bool> HasPendingKilometerCheck(bool refresh = false);

        /// <summary>
        /// refresh has no default here, unlike every other refresh flag in this contract.
        /// </summary>
        Task<bool> HasKilometerCheck(KilometerCheckRequest kilometerCheckRequest, bool refresh);

        Task<KilometerCheck> GetKilometerCheck(Order purchase);
    }
}
