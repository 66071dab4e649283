/*
 * Wraps the market valuation API with three operations: consuming a pending valuation, fetching
 * the advert for a license plate number, and listing valuations. Every request carries its own
 * function key from Config and runs through the inherited Call. The DTO the API yields is returned
 * as the task result without further processing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.Seltebex;
using Torraria.Services.APIs.MarketValuationApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Xablu.WebApiClient.Enums;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Clients
{
    internal class MarketValuationClient : ApiClient<IMarketValuationApi>, IMarketValuationClient
    {
        public MarketValuationClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        /// <summary>
        /// Sends the request DTO as given and uses Call's default settings, with no numeric or
        /// priority arguments.
        /// </summary>
        public Task<MarketValuationDto> ConsumePendingMarketValuation(
            MarketValuationRequestDto marketValuationRequest)
        {
            return Call(api =>
                api.ConsumePendingMarketValuation(Config.ConsumePendingMarketValuationFunctionKey,
                    marketValuationRequest));
        }

        /// <summary>
        /// The plate number is forwarded unchanged, and nothing here checks it for null or empty
        /// input.
        /// </summary>
        public Task<MarketValuationAdvertDto> GetMarketValuationAdvert(string licensePlateNumber)
        {
            return Call(api =>
                api.GetMarketValuationAdvert(Config.GetMarketValuationAdvertFunctionKey, licensePlateNumber));
        }


        /// <summary>
        /// Like the other list reads, this passes 3 and 10 to Call. When failSilently is true it
        /// picks Priority.Speculative, otherwise Priority.UserInitiated. Note that it returns IList
        /// rather than List.
        /// </summary>
        public Task<IList<MarketValuationDto>> GetMarketValuations(bool failSilently)
        {
            return Call(api =>
                    api.GetMarketValuations(Config.GetMarketValuationsFunctionKey),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated
            );
        }
    }
}
