/*
 * Adds, deletes and lists push-notification vehicle subscriptions, each keyed by license plate,
 * through ApiClient's Call. Every request carries its own function key from Config and uses
 * retryCount 3 with a 10-second delay. Add and delete reduce the HTTP response to a success flag,
 * while listing maps the returned DTOs to domain models with AutoMapper.
 */
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Dto.PushNotifications;
using Torraria.Services.APIs.VehicleSubscriptionApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    class VehicleSubscriptionClient : ApiClient<IVehicleSubscriptionApi>, IVehicleSubscriptionClient
    {
        private readonly IMapper _mapper;

        public VehicleSubscriptionClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog,
            IMapper mapper)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
            _mapper = mapper;
        }

        public async Task<bool> AddVehicleSubscription(string licensePlateNumber)
        {
            var response = await Call(api => api.AddVehicleSubscription(Config.AddVehicleSubscriptionFunctionKey, licensePlateNumber),
                retryCount: 3,
                retryDelayInSeconds: 10).ConfigureAwait(false);

            // A null response from Call gives false, and so does any status outside 200–299.
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> DeleteVehicleSubscription(string licensePlateNumber)
        {
            var response = await Call(api => api.DeleteVehicleSubscription(Config.DeleteVehicleSubscriptionFunctionKey, licensePlateNumber),
                retryCount: 3,
                retryDelayInSeconds: 10).ConfigureAwait(false);

            // Same rule as adding: only a non-null response with a 2xx status counts as deleted.
            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// failSilently selects Speculative priority instead of UserInitiated for the request.
        /// </summary>
        public async Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool failSilently = false)
        {
            var vehicleSubscriptions = await Call(
                api => api.GetVehicleSubscriptions(Config.GetVehicleSubscriptionsFunctionKey),
                retryCount: 3,
                retryDelayInSeconds: 10,
                priority: failSilently ? Priority.Speculative : Priority.UserInitiated).ConfigureAwait(false);

            // A null response is passed through as null rather than an empty list, so callers can
            // tell a failed call from having no subscriptions.
            if (vehicleSubscriptions == null)
            {
                return null;
            }

            // Each DTO is mapped separately into a new list that keeps the order returned by the
            // API.
            return vehicleSubscriptions.Select(vs => _mapper.Map<VehicleSubscription>(vs)).ToList();
        }
    }
}
