/*
 * One search result for a parking selling point with price, place text and coordinates.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingSearchPrediction
    {
        public ParkingSearchPrediction()
        {
            // Each instance gets a fresh Guid, and the get-only property keeps it from being
            // changed.
            Id = Guid.NewGuid();
        }

        public Guid Id { get; }

        public int SellingPointId { get; set; }

        public decimal DisplayPrice { get; set; }

        public string Location { get; set; }

        /// <summary>
        /// Coordinates are strings and must be parsed before numeric use.
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }

    }
}
