/*
 * Wraps each saved-car-list endpoint in the shared ApiClient Call, passing a function key from
 * Config alongside the DTO or id, so each request gets the base connectivity check, freshly built
 * headers, a retry count of three and a ten second timeout. Write operations reduce the HTTP
 * response to a bool, while reads hand back the DTO itself or null. Failures never throw to the
 * caller; they go to the exception handler, which is told to stay silent only for the Speculative
 * priority that GetCarLists can choose.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Dto.CarReports;
using Torraria.Services.APIs;
using Torraria.Services.APIs.CarListsApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients
{
    /// <summary>
    /// Saved car list calls; bool results are true only on a success status code.
    /// </summary>
    class CarListClient : ApiClient<ICarListApi>, ICarListClient
    {
        /// <summary>
        /// All dependencies go straight to the base; the client keeps no state of its own, so each
        /// call is independent of the others.
        /// </summary>
        public CarListClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public async Task<bool> AddCarToList(CarListUpdateRequestDto carListUpdateRequest)
        {
            // The base retry rule applies: a failure carrying a detailed backend error message is
            // not retried, any other exception is.
            var response = await Call(
                    api => api.AddCarToList(Config.AddToCarListFunctionKey, carListUpdateRequest),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            // Null from Call, meaning offline or an exception already passed to the handler,
            // becomes false, just like a non-success status.
            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// Returns null when the call fails or no connection is available.
        /// </summary>
        public Task<CarListDto> CreateCarList(CarListDto carListDto)
            => Call(api => api.CreateCarList(Config.CreateCarListFunctionKey, carListDto), priority: Priority.UserInitiated);

        /// <summary>
        /// failSilently switches to Speculative priority, so failures are handled as background
        /// ones.
        /// </summary>
        public Task<List<CarListDto>> GetCarLists(CarListRequestDto carListRequestDto, bool failSilently)
            => Call(api => api.GetCarLists(Config.GetCarListsFunctionKey, carListRequestDto), priority: failSilently ? Priority.Speculative : Priority.UserInitiated);

        public async Task<bool> DeleteCarList(Guid carListId)
        {
             // The Guid is sent as given; nothing here checks it, so Guid.Empty reaches the
             // backend unchanged.
             var response = await Call(
                    api => api.DeleteCarList(Config.DeleteCarListFunctionKey, carListId),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// Takes no identifier; the backend decides which history to clear.
        /// </summary>
        public async Task<bool> DeleteUserHistory()
        {
            // The call still carries the delete-history function key, and the fresh client built
            // by the base carries the current headers.
            var response = await Call(
                    api => api.DeleteUserHistory(Config.DeleteUserHistoryFunctionKey),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// Mirrors AddCarToList with the remove key; the same request DTO type serves both
        /// directions.
        /// </summary>
        public async Task<bool> RemoveFromCarList(CarListUpdateRequestDto carListUpdateRequest)
        {
            var response = await Call(
                    api => api.RemoveFromCarList(Config.RemoveFromCarListFunctionKey, carListUpdateRequest),
                    priority: Priority.UserInitiated)
                .ConfigureAwait(false);

            // False covers offline, handled exceptions and non-success statuses alike.
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
