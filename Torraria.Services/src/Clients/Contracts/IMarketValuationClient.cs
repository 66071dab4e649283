/*
 * Declares market valuation calls: listing valuations as an IList, consuming a pending valuation
 * from a request DTO, and fetching an advert by license plate number.
 */
using Torraria.Dto.Japie;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IMarketValuationClient
    {
        Task<IList<MarketValuationDto>> GetMarketValuations(bool failSilently);

        Task<MarketValuationDto> ConsumePendingMarketValuation(MarketValuationRequestDto marketValuationRequest);

        Task<MarketValuationAdvertDto> GetMarketValuationAdvert(string licensePlateNumber);
    }
}
