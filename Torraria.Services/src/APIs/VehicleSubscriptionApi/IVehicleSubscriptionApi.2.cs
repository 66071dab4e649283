/*
 * Refit contract for per-plate vehicle subscriptions: add, delete and list.
 */
using Torraria.Dto.PushNotifications;
using Polly;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.VehicleSubscriptionApi
{
    public interface IVehicleSubscriptionApi
    {
        /// <summary>
        /// The plate is sent as the licensePlateNumber query parameter of a POST with no body.
        /// </summary>
        [Post("/AddVehicleSubscription")]
        Task<ApiResponse<object>> AddVehicleSubscription([AliasAs("code")] string addVehicleSubscriptionFunctionKey, 
                                                         [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// The key parameter is named like the add call's, but callers pass the key this DELETE
        /// route needs.
        /// </summary>
        [Delete("/DeleteVehicleSubscription")]
        Task<ApiResponse<object>> DeleteVehicleSubscription([AliasAs("code")] string addVehicleSubscriptionFunctionKey,
                                                            [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// GET with only the key; it returns the list of subscriptions.
        /// </summary>
        [Get("/GetVehicleSubscriptions")]
        Task<List<VehicleSubscriptionDto>> GetVehicleSubscriptions([AliasAs("code")] string getVehicleSubscriptionsFunctionKey);
    }
}
