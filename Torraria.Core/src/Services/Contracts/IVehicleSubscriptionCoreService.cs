/*
 * Declares async reads and changes of vehicle subscriptions: listing them, toggling one by license
 * plate number, and checking whether one plate is subscribed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.Notifications;

namespace Torraria.Core.Services.Contracts
{
    public interface IVehicleSubscriptionCoreService
    {
        /// <summary>
        /// Both flags default to false, so a plain call neither forces a refresh nor sets
        /// failSilently.
        /// </summary>
        Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool refresh = false, bool failSilently = false);

        Task<bool> ToggleVehicleSubscription(string licensePlateNumber);

        Task<bool> IsSubscribedToVehicle(string licensePlateNumber);
    }
}
