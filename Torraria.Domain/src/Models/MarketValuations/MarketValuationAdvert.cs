using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.MarketValuations
{
    //! Market valuation containing advertisement prices
    public class MarketValuationAdvert
    {
        //! Can this market valuation be sold
        public bool CanSellMarketValuation { get; set; }

        //! The date the market valuation was requested
        public DateTime DateRequestedUtc { get; set; }

        //! The license plate number of the vehicle
        public string LicensePlateNumber { get; set; }

        //! Has aggressive price
        public bool HasAggressiveSellingPrice { get; set; }

        //! Has Best Selling Price
        public bool HasBestSellingPrice { get; set; }

        //! Has external turnover rate
        public bool HasExternalTurnoverRate { get; set; }

        //! List of the vehicles used to calculate the market valuation
        public IList<MarketValuationVehicleAdvert> Vehicles { get; set;}
    }
}
