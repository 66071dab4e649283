/*
 * A selling point where parking can be paid, with coordinates, pricing, grace periods, area
 * details and regulations.
 */
using System.Collections.Generic;

namespace Torraria.Domain.Models
{
    public class ParkingSpot
    {
        public int SellingPointId { get; set; }

        public double DistanceFromVehicle { get; set; }

        public string AreaId { get; set; }

        /// <summary>
        /// Coordinates are strings, so they must be parsed before they can be used as numbers.
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public int AreaManagerId { get; set; }

        public ParkingSpotArea Area { get; set; }

        public int GracePeriodBefore { get; set; }

        public int GracePeriodAfter { get; set; }

        public string SpecialDay { get; set; }

        public decimal DisplayPrice { get; set; }

        /// <summary>
        /// The fee is an int count of cents, while DisplayPrice is a decimal.
        /// </summary>
        public int TransactionFeeInCents { get; set; }

        public string Location { get; set; }

        public int MaxParkingDurationInMinutes { get; set; }

        /// <summary>
        /// May be null, since nothing here creates the list.
        /// </summary>
        public IList<ParkingSpotRegulationsB> RegulationsB { get; set; }
    }
}
