/*
 * Refit contract for listing, adding and deleting vehicle subscriptions, each identified by
 * licence plate number. The add and delete calls return ApiResponse<object>, so the caller judges
 * success from the response status rather than from a payload.
 */
using Torraria.Dto.PushNotifications;
using Newtonsoft.Json;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.VehicleSubscriptionApi
{
    public interface IVehicleSubscriptionApi
    {
        [Get("/GetVehicleSubscriptions")]
        Task<List<VehicleSubscriptionDto>> GetVehicleSubscriptions(string getVehicleSubscriptionsFunctionKey);

        [Post("/AddVehicleSubscription")]
        [Headers("Content-Type: application/json")]
        Task<ApiResponse<object>> AddVehicleSubscription(
            string addVehicleSubscriptionFunctionKey, string licensePlateNumber);

        [Post("/DeleteVehicleSubscription")]
        [Headers("Content-Type: application/json")]
        Task<ApiResponse<object>> DeleteVehicleSubscription(
            string addVehicleSubscriptionFunctionKey, string licensePlateNumber);
    }
}
