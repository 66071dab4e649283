/*
 * Declares per-vehicle subscriptions keyed by license plate number: add and delete return bool,
 * and the list comes back as an IList of VehicleSubscription domain models.
 */
using Torraria.Domain.Models.Notifications;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IVehicleSubscriptionClient
    {
        Task<bool> AddVehicleSubscription(string licensePlateNumber);

        Task<bool> DeleteVehicleSubscription(string licensePlateNumber);

        Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool failSilently = false);
    }
}
