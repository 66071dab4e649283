/*
 * Declares the state and choices behind a market valuation request. It tracks whether the
 * information pop-up was seen and caches the request, read back by license plate. It also supplies
 * the option lists for mileage and for equipment groups.
 */
using System.Collections.Generic;

using Torraria.Domain.Models.MarketValuations;

namespace Torraria.Services.Features.MarketValuation.Service
{
    public interface IMarketValuationRequestService
    {
        bool HasSeenInformationPopUp();
        void SetInformationPopUpSeen();

        MarketValuationRequest GetMarketValuationRequest(string licensePlateNumber);
        void CacheMarketValuationRequest(MarketValuationRequest marketValuationRequest);

        IEnumerable<int> GetCurrentMileageOptions();
        IEnumerable<VehicleOption> GetComfortAndInteriorOptions();
        IEnumerable<VehicleOption> GetExteriorOptions();
        IEnumerable<VehicleOption> GetSafetyOptions();
        IEnumerable<VehicleOption> GetParticularsOptions();
    }
}
