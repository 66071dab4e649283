/*
 * Refit contract for market valuations: consuming a pending one, fetching an advert for a plate,
 * and listing stored ones.
 */
using Torraria.Dto.Japie;
using Polly;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.MarketValuationApi
{
    public interface IMarketValuationApi
    {
        /// <summary>
        /// POSTs the request DTO and returns the resulting valuation; a failure status throws.
        /// </summary>
        [Post("/ConsumePendingMarketValuation")]
        Task<MarketValuationDto> ConsumePendingMarketValuation([AliasAs("code")] string consumePendingMarketValuationFunctionKey,
                                                               [Body] MarketValuationRequestDto marketValuationRequest);

        /// <summary>
        /// The plate travels as the licensePlateNumber query parameter of this GET.
        /// </summary>
        [Get("/GetMarketValuationAdvert")]
        Task<MarketValuationAdvertDto> GetMarketValuationAdvert([AliasAs("code")] string getMarketValuationAdvertFunctionKey,
                                                                [AliasAs("licensePlateNumber")] string licensePlateNumber);

        /// <summary>
        /// The key parameter shares its name with the advert call's, but it is a separate argument,
        /// so callers pass the key this route needs.
        /// </summary>
        [Get("/GetMarketValuations")]
        Task<IList<MarketValuationDto>> GetMarketValuations([AliasAs("code")] string getMarketValuationAdvertFunctionKey);
    }
}
