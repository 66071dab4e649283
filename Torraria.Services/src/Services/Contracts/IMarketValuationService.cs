/*
 * Declares the domain-level market valuation service, which is also an IUserDataCommandListener.
 * It lists valuations, fetches them by plate or Guid, fetches adverts, checks for and consumes
 * pending valuations, and keeps a synchronous request cache.
 */
using Torraria.Domain.Models.MarketValuations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IMarketValuationService : IUserDataCommandListener
    {
        Task<IList<MarketValuation>> GetMarketValuations(bool refresh = false, bool failSilently = false);

        Task<MarketValuation> GetMarketValuation(string licensePlateNumber, bool refresh = false);

        /// <summary>
        /// refreshCache has no default here or in GetMarketValuation by Guid, and
        /// HasPendingMarketValuation's refresh has none either.
        /// </summary>
        Task<MarketValuationAdvert> GetMarketValuationAdvert(string licensePlateNumber, bool refreshCache);

        /// <summary>
        /// Synchronous pair: CacheMarketValuationRequest stores a request, and this reads one back
        /// by license plate number.
        /// </summary>
        MarketValuationRequest GetCachedMarketValuationRequest(string licensePlateNumber);

        void CacheMarketValuationRequest(MarketValuationRequest marketValuationRequest);

        Task<MarketValuation> ConsumePendingMarketValuation(MarketValuationRequest marketValuationRequest);

        Task<bool> HasPendingMarketValuation(bool refresh);

        Task<MarketValuation> GetMarketValuation(Guid marketValuationId, bool refreshCache);
    }
}
