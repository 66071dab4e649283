/*
 * Result of a market valuation request, with an id, request time, plate, price figures and a list
 * of vehicles.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Domain.Models.MarketValuations
{
    public class MarketValuation
    {
        public Guid Id { get; set; }
        public DateTime DateRequestedUtc { get; set; }
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// True whenever LicensePlateNumber is null or empty, for example on a new instance before
        /// the plate is set.
        /// </summary>
        public bool IsPendingMarketValuation => string.IsNullOrEmpty(LicensePlateNumber);

        public int AggressiveSellingPrice { get; set; }

        public int BestSellingPrice { get; set; }

        public int ExternalTurnoverRate { get; set; }

        public IList<MarketValuationVehicle> Vehicles { get; set; }
    }
}
