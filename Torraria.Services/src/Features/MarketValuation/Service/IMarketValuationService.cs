/*
 * Declares market valuation access: adverts and valuations by license plate or id, the full list,
 * and consuming a pending valuation. It also checks whether a pending or existing valuation is
 * there. Every lookup takes a refresh flag, while consuming does not. The interface also extends
 * IUserDataCommandListener.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


using Torraria.Domain.Models.MarketValuations;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Features.MarketValuation.Service
{
    public interface IMarketValuationService : IUserDataCommandListener
    {
        Task<MarketValuationAdvert> GetMarketValuationAdvert(string licensePlateNumber, bool refreshCache);
        Task<MarketValuationData> GetMarketValuation(string licensePlateNumber, bool refresh = false);
        Task<MarketValuationData> GetMarketValuation(Guid marketValuationId, bool refreshCache = false);
        Task<IList<MarketValuationData>> GetMarketValuations(bool refresh = false, bool failSilently = false);

        /// <summary>
        /// Takes the completed request built through IMarketValuationRequestService and returns the
        /// resulting valuation.
        /// </summary>
        Task<MarketValuationData> ConsumePendingMarketValuation(MarketValuationRequest marketValuationRequest);

        Task<bool> HasPendingMarketValuation(bool refresh);
        Task<bool> HasMarketValuation(string licensePlateNumber, bool refresh = false);
    }
}
