/*
 * Declares the market valuation calls without the function key parameters that IMarketValuationApi
 * requires. It adds a failSilently flag for fetching the list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Torraria.Dto.MarketValuation;

namespace Torraria.Services.Features.MarketValuation.Client
{
    public interface IMarketValuationClient
    {
        Task<IList<MarketValuationDto>> GetMarketValuations(
            bool failSilently);

        Task<MarketValuationDto> ConsumePendingMarketValuation(
            ConsumePendingMarketValuationRequestDto consumePendingMarketValuationRequest);
        
        Task<MarketValuationAdvertDto> GetMarketValuationAdvert(
            string licensePlateNumber);
    }
}
