/*
 * Contract for listing vehicle subscriptions, toggling one by plate number, and checking whether
 * the user is subscribed to a plate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.Notifications;

namespace Torraria.Services.Services.Contracts
{
    public interface IVehicleSubscriptionService : IUserDataCommandListener
    {
        Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool refresh = false, bool failSilently = false);

        /// <summary>
        /// One call both subscribes and unsubscribes, returning a bool result.
        /// </summary>
        Task<bool> ToggleVehicleSubscription(string licensePlateNumber);

        Task<bool> IsSubscribedToVehicle(string licensePlateNumber);
    }
}
