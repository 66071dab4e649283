/*
 * Declares the Refit interface for the market valuation functions. It posts a request to consume a
 * pending valuation, and gets either an advert by license plate or the list of valuations.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Torraria.Dto.MarketValuation;

using Refit;

namespace Torraria.Services.Features.MarketValuation.Client
{
    public interface IMarketValuationApi
    {
        /// <summary>
        /// The function key goes out as the code query parameter, while the request DTO is sent as
        /// the body.
        /// </summary>
        [Post("/ConsumePendingMarketValuationV2")]
        Task<MarketValuationDto> ConsumePendingMarketValuation(
            [AliasAs("code")] string consumePendingMarketValuationFunctionKey,
            [Body] ConsumePendingMarketValuationRequestDto consumePendingMarketValuationRequest);

        /// <summary>
        /// Both the key and the license plate are sent as query parameters, named code and
        /// licensePlateNumber.
        /// </summary>
        [Get("/GetMarketValuationAdvert")]
        Task<MarketValuationAdvertDto> GetMarketValuationAdvert(
            [AliasAs("code")] string getMarketValuationAdvertFunctionKey, 
            [AliasAs("licensePlateNumber")] string licensePlateNumber);

        [Get("/GetMarketValuations")]
        Task<IList<MarketValuationDto>> GetMarketValuations(
            [AliasAs("code")] string getMarketValuationAdvertFunctionKey);
    }
}
