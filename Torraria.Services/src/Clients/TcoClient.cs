/*
 * Calls the total cost of ownership API through the shared ApiClient base, passing the matching
 * function key from Config with each request. Both methods go through Call with retryCount 3 and a
 * 10-second retry delay.
 */
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Xablu.WebApiClient;
using Xablu.WebApiClient.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
using Refit;
using Torraria.Dto.TotalCostOfOwnerships;
using Torraria.Settings;
using MvvmCross.Logging;
using Torraria.Services.APIs.TcoApi;

namespace Torraria.Services.Clients
{
    class TcoClient : ApiClient<ITcoApi>, ITcoClient
    {
        public TcoClient(
           IApiExceptionHandlerService apiExceptionHandlerService,
           IHeadersService headersService,
           IConnectivityService connectivityService,
           IMvxLog mvxLog)
           : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        /// <summary>
        /// Posts one request DTO and returns the single computed total cost of ownership result.
        /// </summary>
        public Task<TotalCostOfOwnershipDto> GetTotalCostOfOwnership(TotalCostOfOwnershipRequestDto totalCostOfOwnershipRequest)
            => Call(api => api.GetTotalCostOfOwnership(Config.TotalCostOfOwnershipFunctionKey, totalCostOfOwnershipRequest), retryCount: 3, retryDelayInSeconds: 10);

        /// <summary>
        /// Fetches every stored total cost of ownership and uses Call's default priority.
        /// </summary>
        public Task<List<TotalCostOfOwnershipDto>> GetTotalCostOfOwnerships(bool failSilently)
            => Call(api => api.GetTotalCostOfOwnerships(Config.GetTotalCostOfOwnershipsFunctionKey), retryCount: 3, retryDelayInSeconds: 10);
    }
}
