/*
 * Exposes market valuation calls by forwarding each request through the Call helper of the
 * ApiClient base, which is built from the exception handler, headers, connectivity and logging
 * services. Every method passes the same function key constant as the first argument to the
 * matching IMarketValuationApi method.
 */
using Torraria.Domain.Contracts;
using Torraria.Dto.MarketValuation;
using Torraria.Services.Clients;
using Torraria.Services.Services.Contracts;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Features.MarketValuation.Client
{
    internal sealed class MarketValuationClient : ApiClient<IMarketValuationApi>, IMarketValuationClient
    {
        /// <summary>
        /// Sent unchanged with every request made by this client.
        /// </summary>
        private const string MarketValuationFunctionKey = "YOUR_MARKET_VALUATION_FUNCTION_KEY";

        public MarketValuationClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public Task<MarketValuationDto> ConsumePendingMarketValuation(ConsumePendingMarketValuationRequestDto consumePendingMarketValuationRequest) =>
            Call(api => api.ConsumePendingMarketValuation(MarketValuationFunctionKey, consumePendingMarketValuationRequest));

        public Task<MarketValuationAdvertDto> GetMarketValuationAdvert(string licensePlateNumber) =>
            Call(api => api.GetMarketValuationAdvert(MarketValuationFunctionKey, licensePlateNumber));

        /// <summary>
        /// When failSilently is true, the call runs at Background priority; otherwise it runs at
        /// UserInitiated priority. The other two methods pass no priority, so they use whatever
        /// default Call defines.
        /// </summary>
        public Task<IList<MarketValuationDto>> GetMarketValuations(bool failSilently = false) =>
            Call(api => api.GetMarketValuations(MarketValuationFunctionKey), priority: failSilently ? Priority.Background : Priority.UserInitiated);
    }
}
