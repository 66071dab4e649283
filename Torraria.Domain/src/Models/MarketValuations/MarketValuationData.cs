using Torraria.Domain.Models.CarReports;
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.MarketValuations
{
    //! Market valuation containing data
    public class MarketValuationData
    {
        //! Id of the request
        public Guid Id { get; set; }

        //! The date the market valuation was requested
        public DateTime DateRequestedUtc { get; set; }

        //! The license plate number of the car for the valuation
        public string? LicensePlateNumber { get; set; }

        //! Aggressive Selling price
        public int? AggressiveSellingPrice { get; set; }

        //! The regular Selling price
        public int? BestSellingPrice { get; set; }

        //! External Turnover rate provided by a partner
        public int? ExternalTurnoverRate { get; set; }

        //! List of the vehicles used to calculate the market valuation
        public IList<MarketValuationVehicle> Vehicles { get; set; }

        //! Gets a value indicating whether the vehicle is a pending market valuation.
        public bool IsPendingMarketValuation => string.IsNullOrEmpty(LicensePlateNumber);
    }
}
